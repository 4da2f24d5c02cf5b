namespace StatusEffect
{
    /// <summary>
    /// Marks a goblin's servant; GoblinBuff consumes it for a weaker buff.
    /// </summary>
    public class Slave : StatusEffect
    {
    }
}
