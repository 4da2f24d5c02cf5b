namespace Metadata
{
    /// <summary>
    /// Promotion row, keyed by the pirate's current rank: materials and gold it costs.
    /// </summary>
    public class Evolution : Metadata
    {
        [Metadata.Key]
        public readonly int Rank;
        public readonly int Material;
        public readonly int Gold;
    }
}
