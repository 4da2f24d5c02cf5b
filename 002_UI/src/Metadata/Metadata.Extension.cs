namespace Metadata
{
    /// <summary>
    /// Extension battle row.
    /// </summary>
    public class Extension : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
    }
}
