namespace Metadata
{
    /// <summary>
    /// Partner app reward row, valid from Begin to End (UTC).
    /// </summary>
    public class PackageReward : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly string PackageName;
        public readonly System.DateTime Begin;
        public readonly System.DateTime End;
    }
}
