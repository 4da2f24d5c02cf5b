namespace Metadata
{
    /// <summary>
    /// Daily login reward row: the card of each of the seven days.
    /// </summary>
    public class RewardDailyNormal : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly Card Reward1;
        public readonly Card Reward2;
        public readonly Card Reward3;
        public readonly Card Reward4;
        public readonly Card Reward5;
        public readonly Card Reward6;
        public readonly Card Reward7;
    }
}
