namespace Metadata
{
    /// <summary>
    /// Cannon upgrade row, keyed by level: the gold for the next level of each stat.
    /// </summary>
    public class ShipStat : Metadata
    {
        [Metadata.Key]
        public readonly int Lv;
        public readonly int ImpactPrice;
        public readonly int PowerPrice;
        public readonly int AccuracyPrice;
    }
}
