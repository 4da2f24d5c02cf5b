/*
 * Sets the owner's HP decrease and increase rates from two whole-number percentages.
 */
using UnityEngine;

namespace StatusEffect
{
	public class Cursed : StatusEffect
	{
		public Cursed()
			: base()
		{
		}
		
		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);
			// values[0] 25 becomes a rate of 0.25; the same conversion applies to values[1].
			DecHpRate = values[0] * 0.01f;
			InHpRate = values[1] * 0.01f;
		}
		
		#endregion
	}
}
