namespace Enums
{
    /// <summary>
    /// Category of a Text table row; a row is keyed by category and index. None marks no text.
    /// </summary>
    public enum TextCategory
    {
        None,
        System,
        Setting,
        Narr,
        RegionName,
        MapObj,
        MapObjExplain,
        Skill,
        SkillExplain,
        SkillExplain2,
        Ship,
        ShipExplain,
    }

    /// <summary>
    /// How Metadata.Text.GetDDayString writes a remaining time.
    /// </summary>
    public enum TimeTextType
    {
        NORMAL,
        D_H_M_S,
    }

    /// <summary>
    /// Setting rows of the Text table whose one entry is read in every language.
    /// </summary>
    public enum TextVariation
    {
        LanguageTitle = 1,
    }
}
