namespace Metadata
{
    /// <summary>
    /// Plunder target row for a user level: its map, name and starting treasure.
    /// </summary>
    public class Plunder : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int UserLv;
        public readonly string Map;
        [Text.TextTableAtt(Enums.TextCategory.System, "Name")]
        public readonly Text mName;
        public readonly int StartTreasure;
    }
}
