/*
 * Rank table rows with point thresholds and helpers that find the current and next rank for a
 * point total. During loading, Name is filled from the System text table through Nametext, and
 * IconAsset from a sprite bundle.
 */
using System.Collections;
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class WantedRank : Metadata
    {
        #region fields
        [Metadata.Key] 
        public readonly int Id;
        public readonly int Nametext;
        [Text.TextTableAtt(Enums.TextCategory.System, "Nametext")]
        public readonly Text Name;
        public readonly int WantedPoint;
        public readonly int Rate;
        [ResourceManagerNew.LoadResource]
        public readonly Card EndReward;
        public readonly string Icon;
        [ResourceManagerNew.AssetBundle("2d_common.unity3d", "Icon", true)]
        public Sprite IconAsset;
        #endregion

        // Constructors
        public WantedRank()
        {
        }

        /// <summary>
        /// Returns the first row whose threshold is strictly above curPoint, assuming the rows come
        /// in ascending WantedPoint order. It gives 300 for 150 with thresholds 0, 100 and 300, and
        /// null once the top rank is reached.
        /// </summary>
        public static WantedRank NextWantedRank(int curPoint)
        {
            ArrayList ranList = TableDataManager.GetMetadatas<WantedRank>();

            foreach (WantedRank data in ranList)
            {
                if (data.WantedPoint > curPoint)
                    return data;
            }

            return null;
        }

        /// <summary>
        /// Keeps the last row passed before a threshold exceeds curPoint. With thresholds 0, 100
        /// and 300, 150 gives the 100 row, 300 gives the 300 row, and a total below the first
        /// threshold gives null.
        /// </summary>
        public static WantedRank CurWantedRank(int curPoint)
        {
            ArrayList ranList = TableDataManager.GetMetadatas<WantedRank>();
            WantedRank curData = null;
            foreach (WantedRank data in ranList)
            {
                if (data.WantedPoint > curPoint)
                    return curData;

                curData = data;
            }

            return curData;
        }
    }
}
