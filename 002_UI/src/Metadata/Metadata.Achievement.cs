using UnityEngine;

namespace Metadata
{
    /// <summary>
    /// Achievement row: its kind, icon, the level that shows it, its two values and the reward its
    /// claim gives (an amount of a currency).
    /// </summary>
    public class Achievement : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly Schema.Enums.Achievement.Type Type;
        public readonly string Icon;
        [ResourceManagerNew.AssetBundle("2d_common.unity3d", "Icon", true)]
        public Sprite IconAsset;
        public readonly int LvLock;
        public readonly int Value0;
        public readonly int Value1;
        public readonly Enums.Common.Currency RewardType;
        public readonly int RewardValue;
    }
}
