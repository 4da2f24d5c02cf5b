namespace Metadata
{
    /// <summary>
    /// Platinum pack row: one card of the pack.
    /// </summary>
    public class PlatinumPack : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly Card Card;
    }
}
