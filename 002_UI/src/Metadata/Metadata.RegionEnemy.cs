namespace Metadata
{
    /// <summary>
    /// World map enemy row: its name, level, kind and figure.
    /// </summary>
    public class RegionEnemy : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        [Text.TextTableAtt(Enums.TextCategory.System, "Name")]
        public readonly Text mName;
        public readonly int Level;
        public readonly Enums.Region.EnemyType Type;
        public readonly Enums.Region.FigureType Figure;
    }
}
