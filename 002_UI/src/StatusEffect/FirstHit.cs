/*
 * Changes the owner's first landed hit: it raises speed while active and turns that hit into
 * scaled skill damage, then ends.
 */
using UnityEngine;
using static Enums.Pirate;

namespace StatusEffect
{
	public class FirstHit : StatusEffect
	{
		float atkRate;
		int Type;

		public FirstHit() : base() { }

		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);

			// This speed bonus is added to base speed rather than used as a percentage of it:
			// values[0] 50 adds 0.5.
			Speed = Owner.Data.Speed + (values[0] * 0.01f);
			atkRate = values[1] * 0.01f;
			Type = values[2];
		}

		public override void OnHit (Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
		{
			targetHPDecEvent.Effect = Metadata.Effect2Prefab;
			targetHPDecEvent.DamageType = DamageType.Skill;
			// The hit is scaled before base handling, so base OnHit already sees the final damage.
			targetHPDecEvent.FinValue *= atkRate;

			base.OnHit(ownerHPDecEvent, targetHPDecEvent);

			// With Type 1, a hit that would kill (target HP at or below the damage) keeps the
			// effect for the next hit.
			if (Type == 1 && targetHPDecEvent.Target.CurHp <= targetHPDecEvent.FinValue)
				return;

			Destroy();
		}

		#endregion
	}
}
