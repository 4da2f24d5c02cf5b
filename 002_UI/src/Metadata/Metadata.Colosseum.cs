namespace Metadata
{
    /// <summary>
    /// Colosseum grade row: Promotion is the score that reaches the grade, Reward the card the
    /// season gives at that grade. Rows go up by score.
    /// </summary>
    public class Colosseum : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int Promotion;
        public readonly int Reward;

        /// <summary>
        /// The highest grade the score reaches; the first grade below every threshold.
        /// </summary>
        public static Colosseum GetGradeByScore(int score)
        {
            Colosseum grade = null;
            foreach (Colosseum row in TableDataManager.GetMetadatas<Colosseum>())
            {
                if (grade != null && row.Promotion > score)
                    break;
                grade = row;
            }
            return grade;
        }
    }
}
