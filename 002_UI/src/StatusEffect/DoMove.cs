/*
 * For the effect's duration, turns off the owner's animation updates, movement, facing updates and
 * both taking and dealing hits.
 */
using UnityEngine;
using static Enums.Pirate;

namespace StatusEffect
{
	public class DoMove : StatusEffect
	{
		public DoMove() : base(){ }

		#region implemented abstract members of StatusEffect

		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);
			
			SpineAnimDisable = true;
			
			MoveDisable = true;
			
			DiableUpdateFace = true;
			
			DiableBeHit = true;
			
			DiableDoHit = true;
		}

		#endregion
	}
}
