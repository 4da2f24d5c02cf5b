/*
 * Groups string constants for one leaderboard and eight achievements, which other code can pass as
 * identifiers.
 */
using UnityEngine;

public static class GooglePlus
{
    /// <summary>
    /// These are const fields, so C# copies their values into each compiled caller, and changing
    /// one means rebuilding that caller.
    /// </summary>
    public const string achievement__ = "ACHIEVEMENT_ID_PLACEHOLDER_1";
    public const string leaderboard_coin_run = "LEADERBOARD_ID_PLACEHOLDER_COIN_RUN";
    public const string achievement_7__ = "ACHIEVEMENT_ID_PLACEHOLDER_7";
    public const string achievement_6__ = "ACHIEVEMENT_ID_PLACEHOLDER_6";
    public const string achievement_5__ = "ACHIEVEMENT_ID_PLACEHOLDER_5";
    public const string achievement_4__ = "ACHIEVEMENT_ID_PLACEHOLDER_4";
    public const string achievement_3__ = "ACHIEVEMENT_ID_PLACEHOLDER_3";
    public const string achievement_ = "ACHIEVEMENT_ID_PLACEHOLDER_0";
    public const string achievement___ = "ACHIEVEMENT_ID_PLACEHOLDER_2";
}
