/*
 * Blocks the owner's team search and sets stat modifiers as percentages of its base data.
 */
using UnityEngine;

namespace StatusEffect
{
	[StatusEffectTypeLimit((int)Enums.StatusEffect.Charmed, false)]
	public class Confusion : StatusEffect
	{
		public Confusion()
			: base()
		{
		}
		
		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);
			
			TeamSearchDisable = true;
			// Each stat is base times values[n] percent: base Attack 50 with values[0] 120 gives
			// 60.
			Attack = Owner.Data.Attack * values[0] * 0.01f;
			MaxHp = Owner.Data.Hp * values[2] * 0.01f;
			Speed = Owner.Data.Speed * values[3] * 0.01f;
			Push = Owner.Data.Push * values[4] * 0.01f;
			Weight = Owner.Data.Weight * values[5] * 0.01f;
			LandingImpactRange = Owner.Data.LandingImpactRange * values[6] * 0.01f;
			LandingImpactToHight =  Owner.Data.LandingImpactToHight * values[7] * 0.01f;
			LandingImpactToSame = Owner.Data.LandingImpactToSame * values[8] * 0.01f;
			LandingImpactToLow =  Owner.Data.LandingImpactToLow * values[9] * 0.01f;
			Size = Owner.Data.Size * values[8] * 0.01f;
		}
		
		#endregion
	}
}
