namespace Metadata
{
    /// <summary>
    /// Shop box row: the card ids it holds, 0 for an empty slot.
    /// </summary>
    public class BoxItem : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        [List(new string[] { "Reward1", "Reward2", "Reward3", "Reward4", "Reward5", "Reward6", "Reward7", "Reward8", "Reward9", "Reward10" })]
        public readonly int[] Reward;
    }
}
