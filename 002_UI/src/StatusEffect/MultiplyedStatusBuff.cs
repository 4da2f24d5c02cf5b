namespace StatusEffect
{
    /// <summary>
    /// Carries stat bonuses that its creator sets after adding it (Illusion's weaker copies).
    /// </summary>
    public class MultiplyedStatusBuff : StatusEffect
    {
    }
}
