namespace Enums
{
    /// <summary>
    /// Indices of System-category Text rows that the guild list labels read by name.
    /// </summary>
    public enum SystemTableText
    {
        Information = 348,
        GuildMaster = 349,
        RecommendedLevel = 350,
        Join = 351,
        Apply = 353,
        WaitForApproval = 355,
        Text_InviteUser = 357,
        Reject = 361,
    }
}
