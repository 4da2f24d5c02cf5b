namespace Metadata
{
    /// <summary>
    /// Daily purchase reward row, keyed by the day.
    /// </summary>
    public class RewardDailyPurchase : Metadata
    {
        [Metadata.Key]
        public readonly int Day;
        public readonly Card Reward;
    }
}
