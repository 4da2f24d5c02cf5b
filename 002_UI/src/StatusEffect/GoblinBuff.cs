/*
 * Sets percentage stat buffs from the owner's base data, scales them down if it removes a Slave
 * effect, and pops the owner upward by 5.
 */
using UnityEngine;

namespace StatusEffect
{
	[StatusEffectTypeLimit((int)Enums.StatusEffect.Buff, false)]
	public class GoblinBuff : StatusEffect
	{

		public GoblinBuff() : base()
		{
		}
		
		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init(owner, duration, values, caster, castSkill);
			
			float rate = 0.01f;
			
			// If a Slave effect was removed, the rate is multiplied by values[7] percent:
			// values[7] 50 with values[0] 150 gives attack equal to base × 0.75.
			if (Owner.RemoveStatusEffectType(typeof(Slave)))
			{
				rate *= values[7] * 0.01f;
			}
			
			Attack = Owner.Data.Attack * values[0] * rate;
			MaxHp = Owner.Data.Hp * values[2] * rate;
			Speed = Owner.Data.Speed * values[3] * rate;
			Push = Owner.Data.Push * values[4] * rate;
			Weight = Owner.Data.Weight * values[5] * rate;
			Size = Owner.Data.Size * values[8] * rate;

			Vector2 v = Owner.GetPushVector();
			v.y += 5;
			Owner.SetPushVector(v);
		}
		
		#endregion
	}
}
