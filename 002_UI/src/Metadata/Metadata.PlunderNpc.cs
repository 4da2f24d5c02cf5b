namespace Metadata
{
    /// <summary>
    /// Plunder NPC ship row: its map, name and treasure.
    /// </summary>
    public class PlunderNpc : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly string Map;
        [Text.TextTableAtt(Enums.TextCategory.System, "Name")]
        public readonly Text mName;
        public readonly int Treasure;
    }
}
