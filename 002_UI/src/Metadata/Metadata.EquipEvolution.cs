namespace Metadata
{
    /// <summary>
    /// Equipment upgrade row, keyed by the item's rank; Evolution 1 allows the upgrade. Attack and
    /// Hp are the percent an item of that rank adds to its row's base stats.
    /// </summary>
    public class EquipEvolution : Metadata
    {
        [Metadata.Key]
        public readonly int Rank;
        public readonly int Evolution;
        public readonly int Gold;
        public readonly int Attack;
        public readonly int Hp;
    }
}
