namespace Metadata
{
    /// <summary>
    /// Equipment upgrade row, keyed by the item's rank; Evolution 1 allows the upgrade.
    /// </summary>
    public class EquipEvolution : Metadata
    {
        [Metadata.Key]
        public readonly int Rank;
        public readonly int Evolution;
        public readonly int Gold;
    }
}
