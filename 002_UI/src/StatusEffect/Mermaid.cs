namespace StatusEffect
{
    /// <summary>
    /// Saves the owner once from falling off the map; Character removes it after the rescue jump.
    /// </summary>
    public class Mermaid : StatusEffect
    {
        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);
            Owner.MermaidOn += 1;
        }

        public override void Destroy()
        {
            if (Destroyed == false)
            {
                Owner.MermaidOn -= 1;
            }
            base.Destroy();
        }
    }
}
