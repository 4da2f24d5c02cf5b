/*
 * Keeps the owner out of engagement until it is placed in a navigation sector, then sets its AI to
 * Search with caution on.
 */
using UnityEngine;
using static Enums.Pirate;

namespace StatusEffect
{
	public class ColosseumReady : StatusEffect
	{
		public ColosseumReady() : base(){ }

		#region implemented abstract members of StatusEffect

		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);

			EngageDisable = true;
		}

		public override void UpdateStatusEffect ()
		{
			base.UpdateStatusEffect ();

			// The check runs every update, so the effect ends on the first update where the owner
			// has a sector.
			if(Owner.GetCurSector() != null)
				this.Destroy();
		}

		public override void Destroy ()
		{
			base.Destroy ();

			Owner.SetCurAi(Enums.CardMeta.AI.Search);

			Owner.SetCautionState(true);
		}

		#endregion
	}
}
