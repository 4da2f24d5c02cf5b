/*
 * Stops the owner's AI, locks it into one of two dance animations, and cancels the hits it lands.
 */
using UnityEngine;

namespace StatusEffect
{
	public class Dance : StatusEffect
	{
		public Dance()
		{
		}

		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init(owner,duration,values,caster,castSkill);

			AIDisable = true;

			// The roll chooses between the two animations at about even odds.
			if(Util.Random.IRange(0, 100) < 50)
			{
				FixSpineAnim = "StayAction_Dance1";
			}
			else
			{
				FixSpineAnim = "StayAction_Dance2";
			}
		}

		public override void OnHit (Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
		{
			base.OnHit (ownerHPDecEvent, targetHPDecEvent);
			// Cancelling after base handling keeps the rest of the hit processing while removing
			// its effect on the target.
			targetHPDecEvent.Cancle();
		}
		#endregion
	}
}
