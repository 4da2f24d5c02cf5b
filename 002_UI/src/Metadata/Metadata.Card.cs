using Spine.Unity;
using UnityEngine;

namespace Metadata
{
    /// <summary>
    /// Card row: a pirate, an item or another reward. Holds the kind, class, rank, base stats,
    /// skills and the names of its spine and illustration assets.
    /// </summary>
    public class Card : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        [Text.TextTableAtt(Enums.TextCategory.System, "Name")]
        public readonly Text Name;
        [Text.TextTableAtt(Enums.TextCategory.System, "Explain")]
        public readonly Text Explain;
        public readonly Enums.CardMeta.CardType CharType;
        public readonly Enums.CardMeta.ClassType Class;
        public readonly Enums.CardMeta.Stance Stance;
        public readonly Enums.CardMeta.AI AI;
        public readonly Enums.CardMeta.InventoryType Inventory;
        public readonly int Rank;
        public readonly int Cost;
        public readonly string Groups;
        /// <summary>
        /// Set once the player owns the card.
        /// </summary>
        public bool Bind;

        public readonly float Hp;
        public readonly float Attack;
        public readonly float Speed;
        public readonly float Push;
        public readonly float Weight;
        [MultiPly(0.01f)]
        public readonly float Size;
        public readonly float LandingImpactRange;
        public readonly float LandingImpactToHight;
        public readonly float LandingImpactToSame;
        public readonly float LandingImpactToLow;
        public readonly float RangeAttackPeriod;
        /// <summary>
        /// In tenths of a unit.
        /// </summary>
        public readonly float RangeAttackRange;

        [ResourceManagerNew.LoadResource]
        public readonly Skill Skill;
        [ResourceManagerNew.LoadResource]
        public readonly Skill S_Skill0;
        [ResourceManagerNew.LoadResource]
        public readonly Skill S_Skill1;
        [ResourceManagerNew.LoadResource]
        public readonly Skill S_Skill2;
        [ResourceManagerNew.LoadResource]
        public readonly Skill S_Skill3;
        [ResourceManagerNew.LoadResource]
        public readonly Skill S_Skill4;
        [ResourceManagerNew.LoadResource]
        public readonly Skill A_Skill0;
        [ResourceManagerNew.LoadResource]
        public readonly Skill A_Skill1;
        [ResourceManagerNew.LoadResource]
        public readonly Skill A_Skill2;
        [ResourceManagerNew.LoadResource]
        public readonly Skill A_Skill3;
        [ResourceManagerNew.LoadResource]
        public readonly Skill A_Skill4;

        public readonly string Skeleton;
        public readonly string SubSkeleton;
        public readonly string WeaponSkeleton;
        public readonly string Illust;
        [ResourceManagerNew.AssetBundle("spine.unity3d", "Skeleton", true, 1)]
        public SkeletonDataAsset SkeletonData;
        [ResourceManagerNew.AssetBundle("spine.unity3d", "SubSkeleton", true, 1)]
        public SkeletonDataAsset SubSkeletonData;
        [ResourceManagerNew.AssetBundle("spine.unity3d", "WeaponSkeleton", true, 1)]
        public SkeletonDataAsset WeaponSkeletonData;
        [ResourceManagerNew.AssetBundle("coin_illust.unity3d", "Illust", true, 1)]
        public Sprite IllustSprite;

        /// <summary>
        /// The assets are there once ResourceManagerNew has loaded this row.
        /// </summary>
        public SkeletonDataAsset GetCharacterSpineData()
        {
            return SkeletonData;
        }

        public SkeletonDataAsset GetCharacterSubSpineData()
        {
            return SubSkeletonData;
        }

        public Sprite GetCharacterSpriteAsset()
        {
            return IllustSprite;
        }

        public Sprite GetWeaponSpriteAsset()
        {
            return IllustSprite;
        }

        /// <summary>
        /// The card's groups on a line of their own, or an empty string when it has none.
        /// </summary>
        public string GetGroupsText()
        {
            if (string.IsNullOrEmpty(Groups) || Groups == "0")
                return string.Empty;
            return Groups.Replace(",", ", ") + "\n";
        }

        /// <summary>
        /// Cards kept as a count rather than one by one.
        /// </summary>
        public bool IsStackable()
        {
            return Inventory == Enums.CardMeta.InventoryType.Other;
        }
    }
}
