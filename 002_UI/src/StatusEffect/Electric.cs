/*
 * Periodically damages the owner on behalf of the caster and adds an upward push after each tick.
 */
using UnityEngine;

namespace StatusEffect
{
	public class Electric : StatusEffect
	{
		public float timeGap;
		public float damage;
		private float timer;
		Vector2 v = Vector2.zero;
		
		public Electric()
			: base()
		{
		}
		
		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);
			
			// timeGap 50 becomes 0.5, so at 0.04 per update a tick lands about every 13 updates.
			timeGap = values[0] * 0.01f;
			
			if (caster != null)
			{
				// When there is no caster, damage stays 0.
				damage = caster.Attack * values[2] * 0.01f;
			}
			
			v.y += values[1] * 0.01f;
		}
		
		public override void UpdateStatusEffect ()
		{
			base.UpdateStatusEffect ();
			
			timer += 0.04f;
			
			if (timer >= timeGap)
			{
				// Subtracting rather than zeroing the timer carries the overshoot into the next
				// interval, which keeps the tick rate steady.
				timer -= timeGap;
				
				Character.HPEvent evt = Owner.DecHP(Caster, damage, this);
				// The event applies no push, creates no default hit effect and uses this effect's
				// class resistance setting.
				evt.IsPushCanceld = true;
				evt.CrateDefaultEffect = false;
				evt.ClassResistanceApply = classResistanceApplyType;
				
				evt.Process();

				Vector2 pushedVec = Owner.GetPushVector();
				// values[1] is added to the push vector's y in hundredths on each tick.
				pushedVec += v;
				Owner.SetPushVector(pushedVec);
			}
		}
		
		#endregion
	}
}
