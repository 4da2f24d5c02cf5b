namespace Metadata
{
    /// <summary>
    /// Colosseum honor boost row: the honor it costs and the boosts it gives.
    /// </summary>
    public class Boost : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int Honor;
        public readonly int Amount;
    }
}
