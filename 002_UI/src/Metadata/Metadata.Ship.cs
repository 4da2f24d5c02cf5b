namespace Metadata
{
    /// <summary>
    /// Ship row: the level that opens it, its price in gold or cash and its capacity.
    /// </summary>
    public class Ship : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int OpenLv;
        public readonly int Gold;
        public readonly int Cash;
        public readonly int PiratesLimit;
        public readonly int TrapLimit;
    }
}
