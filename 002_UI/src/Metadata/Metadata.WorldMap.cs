/*
 * Table row keyed by Num with region, background ids and an enemy level range; RegionName is
 * resolved from the RegionName text category using the Region column value.
 */
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class WorldMap : Metadata
    {
        #region fields

        public readonly int Region;
        [Metadata.Key]
        public readonly int Num;
        public readonly int BattleBackGroundID;
        public readonly int WorldmapBackGround;
        public readonly int EnemyMinLv;
        public readonly int EnemyMaxLv;
        public readonly string SeaPrefab;
        public readonly Text mName;
        [Text.TextTableAtt(Enums.TextCategory.RegionName, "Region")]
        public readonly Text RegionName;
        public GameObject BundleSeaPrefab;
        #endregion

        // Constructors
        public WorldMap()
        {
        }
    }
}
