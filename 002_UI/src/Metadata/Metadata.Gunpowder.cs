namespace Metadata
{
    /// <summary>
    /// Gunpowder row: how much gunpowder a kill charges.
    /// </summary>
    public class Gunpowder : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int Charge;
    }
}
