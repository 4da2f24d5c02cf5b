namespace StatusEffect
{
    /// <summary>
    /// Held by another pirate's grab: the grabber's animator moves it, so it does not think, move,
    /// jump, turn or use skills until the grab is destroyed.
    /// </summary>
    public class Graped : StatusEffect
    {
        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);
            AIDisable = true;
            MoveDisable = true;
            JumpDisable = true;
            SkillDisable = true;
            DiableUpdateFace = true;
        }
    }
}
