namespace Enums.Navi
{
    /// <summary>
    /// How a navigation sector is walked: SIDE along a floor, CROSS up or down a ladder or rope.
    /// UNKNOWN is a character's state when it stands on no sector.
    /// </summary>
    public enum MoveType
    {
        SIDE,
        CROSS,
        UNKNOWN,
    }
}

namespace Enums.Plunder
{
    /// <summary>
    /// The player's raid voyage: None until the server's status arrives.
    /// </summary>
    public enum State
    {
        None,
        Start,
        Treasure,
        GoingHome,
    }
}

namespace Enums
{
    /// <summary>
    /// Instance limits of status effect kinds, given to StatusEffectTypeLimit: the most effects of
    /// one type a character carries at once (0 is no limit).
    /// </summary>
    public enum StatusEffect
    {
        Buff = 1,
        Charmed = 1,
    }

    public enum StatusEffectType
    {
        MAMAMA = 1,
        POLYMORPH = 1,
    }

    public partial class Ingame
    {
        /// <summary>
        /// Outcome of a PvP fight told by mail.
        /// </summary>
        public enum PVPResultType
        {
        }
    }
}

/// <summary>
/// Preset slots kept for one mode, beside the player's numbered presets.
/// </summary>
public static class ShipPresetType
{
    public const int Colosseum = 4;
}
