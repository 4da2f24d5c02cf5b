namespace StatusEffect
{
    /// <summary>
    /// Carried by every ranged-stance pirate in battle: lets it step back from close targets while
    /// reloading.
    /// </summary>
    public class RangeAttack : StatusEffect
    {
        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);
            SmartRangeAI = true;
        }
    }
}
