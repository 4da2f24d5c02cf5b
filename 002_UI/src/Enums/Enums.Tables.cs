namespace Enums.Skill
{
    /// <summary>
    /// When a skill acts.
    /// </summary>
    public enum ActiveType
    {
        ButtonWhenFire,
        Landing,
        DecOwnerHP,
        DecTargetHP,
        IncHP,
    }

    /// <summary>
    /// The battles a skill works in.
    /// </summary>
    public enum SkillUseGameType
    {
        None,
        PVP,
        PVE,
    }

    public enum TargetType
    {
    }

    public enum RangeType
    {
    }

    /// <summary>
    /// Which damage a skill cancels.
    /// </summary>
    public enum DamageCancelType
    {
        ApplyAllDamage,
        CancelSkillDamage,
        CancelAllDamage,
    }

    /// <summary>
    /// How class advantage applies to a skill's damage; Mix is the default.
    /// </summary>
    public enum ClassResistanceApplyType
    {
        Mix,
        Compatible,
        Ignore,
    }

    /// <summary>
    /// Where a pirate's skill comes from.
    /// </summary>
    public enum SkillSourceType
    {
        Character,
        Awake,
        Weapon,
        SkillBook,
        Life,
    }
}

namespace Enums.Region
{
    public enum EnemyType
    {
        Normal,
        Boss,
        Special,
    }

    /// <summary>
    /// The look of a world map enemy ship.
    /// </summary>
    public enum FigureType
    {
        Normal,
        Pvp,
        Merchant,
        Golden,
        Island,
        Coin,
        Boss,
        Weapon,
        Armor,
        MagicBeer,
    }
}

namespace Enums
{
    public class Mast
    {
        public enum Type
        {
            Mast,
            Yard,
        }
    }

    public class TalkNPC
    {
        /// <summary>
        /// Touch lines answer a tap; Loop lines are said now and then.
        /// </summary>
        public enum Type
        {
            Loop,
            Touch,
        }
    }
}
