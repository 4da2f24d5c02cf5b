namespace Metadata
{
    /// <summary>
    /// Daily mission row.
    /// </summary>
    public class Mission : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
    }
}
