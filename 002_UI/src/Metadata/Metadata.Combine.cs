namespace Metadata
{
    /// <summary>
    /// Combine row, keyed by the rank of the pirates combined: how many and the gold it costs.
    /// </summary>
    public class Combine : Metadata
    {
        [Metadata.Key]
        public readonly int Rank;
        public readonly int Material;
        public readonly int Gold;
    }
}
