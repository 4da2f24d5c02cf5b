namespace Metadata
{
    /// <summary>
    /// Mast or yard part row: its kind and how many a ship may carry.
    /// </summary>
    public class MastConfig : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly Enums.Mast.Type Type;
        public readonly int Count;
    }
}
