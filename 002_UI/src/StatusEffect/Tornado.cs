/*
 * A status effect that runs a repeating timer whose period comes from the first value in its
 * metadata.
 */
using UnityEngine;

namespace StatusEffect
{
    [StatusEffectTypeLimit(1, false)]
    public class Tornado : StatusEffect
    {
        private float period;
        private float timer;

        public Tornado()
        {
        }

        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);

            // Values[0] is scaled by 0.01, so a value of 150 gives a period of 1.5.
            this.period = (float)this.Metadata.Values[0] * 0.01f;
        }

        public override void UpdateStatusEffect()
        {
            base.UpdateStatusEffect();

            // Each update adds a fixed 0.04. With a period of 1.5, the timer wraps after 38
            // updates and carries the 0.02 remainder into the next cycle.
            this.timer += 0.04f;
            if (this.timer >= this.period)
            {
                this.timer -= this.period;
            }
        }
    }
}
