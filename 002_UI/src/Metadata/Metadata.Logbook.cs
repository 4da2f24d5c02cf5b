namespace Metadata
{
    /// <summary>
    /// Logbook (story battle) row: its name and explanation.
    /// </summary>
    public class Logbook : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        [Text.TextTableAtt(Enums.TextCategory.System, "Name")]
        public readonly Text Name;
        [Text.TextTableAtt(Enums.TextCategory.System, "Explain")]
        public readonly Text Explain;
    }
}
