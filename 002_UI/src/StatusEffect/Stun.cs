/*
 * A status effect that, once initialized, disables the owner's AI and skills, pins its Spine
 * animation to "Stay", and cancels the damage carried by the target-side HP event passed to OnHit.
 */
using UnityEngine;
using Effect;

namespace StatusEffect
{
    public class Stun : StatusEffect
    {
        public Stun()
        {
        }

        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);
            this.AIDisable = true;
            this.SkillDisable = true;

            this.FixSpineAnim = "Stay";
        }

        public override void OnHit(Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
        {
            base.OnHit(ownerHPDecEvent, targetHPDecEvent);

            // base.OnHit runs first, so the base handling still sees the damage before it is
            // cancelled.
            targetHPDecEvent.CancleDamage();
        }
    }
}
