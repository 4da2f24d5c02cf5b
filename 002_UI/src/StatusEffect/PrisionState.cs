namespace StatusEffect
{
    /// <summary>
    /// A captive: it neither thinks, moves, jumps nor uses skills, and nobody engages it.
    /// </summary>
    public class PrisionState : StatusEffect
    {
        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);
            AIDisable = true;
            MoveDisable = true;
            JumpDisable = true;
            SkillDisable = true;
            EngageDisable = true;
        }
    }
}
