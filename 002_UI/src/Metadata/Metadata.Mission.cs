namespace Metadata
{
    /// <summary>
    /// Daily mission row: the deed it counts (an achievement rule's name, as Compose), how many
    /// finish it and the reward its claim gives (an amount of a currency).
    /// </summary>
    public class Mission : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly string Type;
        public readonly int Value;
        public readonly Enums.Common.Currency RewardType;
        public readonly int RewardValue;
    }
}
