/*
 * Swaps the owner to the other side (Ally becomes Enemy, any other team becomes Ally) and restores
 * the saved team on Destroy.
 */
using UnityEngine;

namespace StatusEffect
{
	[StatusEffectTypeLimit((int)Enums.StatusEffect.Charmed, false)]
	public class Charmed : StatusEffect
	{
		Enums.Pirate.Team oldTeam;
		
		public Charmed():base()
		{
		}
		
		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);
			
			oldTeam = Owner.GetCurTeam();
			
			if(Owner.GetCurTeam() == Enums.Pirate.Team.Ally)
			{
				Owner.SetCurTeam(Enums.Pirate.Team.Enemy);
			}
			else
			{
				Owner.SetCurTeam(Enums.Pirate.Team.Ally);
			}
			
			// The target is cleared on both swaps, so the owner never keeps attacking a target
			// picked under its previous team.
			Owner.SetTarget(null);
		}
		
		public override void Destroy ()
		{
			base.Destroy();
			
			Owner.SetTarget(null);
			Owner.SetCurTeam(oldTeam);
		}
		
		#endregion
	}
}
