/*
 * Move skill that damages and grabs characters inside a box measured from where the owner began
 * its move. The box reaches xMagnitude along the facing direction and yMagnitude up or down. The
 * damage and "Grap" animation events share one cached target list, filled on the first event and
 * cleared in OnAnimFinish. Grab effects added to targets are kept in a list and destroyed when the
 * animation finishes or in DoDie.
 */
using System.Collections.Generic;

namespace Skill
{
	public class MovePierce : BaseMoveSkill
	{
		float xMagnitude;
		float yMagnitude;

		List<Character>					targetList = new List<Character>();
		List<StatusEffect.Graped>		grapedList = new List<StatusEffect.Graped>();

		public override void Init(Character owner, Metadata.Skill metadata)
		{
			base.Init(owner, metadata);

			// Values[0] is in hundredths, so 150 gives 1.5; 0 falls back to 2.
			if(metadata.Values[0] == 0)
				xMagnitude = 2;
			else
				xMagnitude = metadata.Values[0]*0.01f;

			// Same rule for the vertical range; 0 falls back to 1.2.
			if(metadata.Values[1] == 0)
				yMagnitude = 1.2f;
			else
				yMagnitude = metadata.Values[1]*0.01f;
		}

		public override bool OnAnimEvent(CharacterMoveAnimator caster, string eventName)
		{
			// The base class handles the event first; "Grap" is only handled when the base
			// declines it.
			if (base.OnAnimEvent(caster, eventName) == true)
				return true;

			switch (eventName)
			{
			case "Grap":
				GrapAniEvent();
				return true;
			}

			return false;
		}

		protected override void DamageAniEvent()
		{
			GetTargetListForMoveSkill();

			for (int i = 0 ; i < targetList.Count ; i++)
			{
				Character target = targetList[i];
				if (target == null)
					continue;
				if (target.IsLive == false)
					continue;

				ProcessDamage(target, Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType.Mix);
			}
		}

		void GrapAniEvent()
		{
			GetTargetListForMoveSkill();

			for (int i = 0 ; i < targetList.Count ; i++)
			{
				Character target = targetList[i];
				if (target == null)
					continue;
				if (target.IsLive == false)
					continue;
				
				// If the added effect is not a Graped, a null is stored; the cleanup loops skip
				// it.
				grapedList.Add(target.AddStatusEffect(typeof(StatusEffect.Graped)) as StatusEffect.Graped);
			}
		}

		protected void GetTargetListForMoveSkill()
		{
			// Once filled, the list is reused, so damage and grab in one animation hit the same
			// targets even if they moved; only OnAnimFinish empties it.
			if (targetList.Count > 0)
				return;
			List<Character> charaList = CharacterManager.Instance.CharacterList;
			for (int i = 0 ; i < charaList.Count ; i++)
			{
				Character target = charaList[i];
				if (target == null)
					continue;
				if (target.gameObject.activeSelf == false)
					continue;
				if (target.EngageDisable > 0)
					continue;
				
				if (target.IsLive == false)
					continue;
				
				if (IsTargetGroup(target, GroupCheckType.TargetCheck) == false)
					continue;
				
				if (IsTargetTeam(target) == false)
					continue;
				
				// Example: start y 0 with yMagnitude 1.2 excludes a target at y 1.3.
				if (UnityEngine.Mathf.Abs(target.GetWorldPos().y - moveAnimator.OwnerMoveStartedWorldPos.y) > yMagnitude)
					continue;
				
				// Example: start x 0 with xMagnitude 2 accepts x from 0 to 2 when not flipped, and
				// from -2 to 0 when flipped; both ends are inclusive.
				if (Owner.IsFlip == false)
				{
					if (target.GetWorldPos().x < moveAnimator.OwnerMoveStartedWorldPos.x
						 || target.GetWorldPos().x > moveAnimator.OwnerMoveStartedWorldPos.x + xMagnitude)
						continue;
				}
				
				if (Owner.IsFlip == true)
				{
					if (target.GetWorldPos().x > moveAnimator.OwnerMoveStartedWorldPos.x
						  || target.GetWorldPos().x < moveAnimator.OwnerMoveStartedWorldPos.x - xMagnitude)
						continue;
				}
				
				targetList.Add(target);
			}
		}

		public override void OnAnimFinish(CharacterMoveAnimator caster)
		{
			base.OnAnimFinish(caster);

			targetList.Clear();

			// Releases every grab this animation applied before the list is cleared.
			for (int i = 0 ; i < grapedList.Count ; i++)
			{
				StatusEffect.Graped grap = grapedList[i];
				if (grap == null)
					continue;

				grap.Destroy();
			}
			grapedList.Clear();
		}

		public override void DoDie(Character.HPEvent hpEvent)
		{
			base.DoDie(hpEvent);
			
			// Dying releases grabbed targets as well, but targetList is left as it is.
			for (int i = 0 ; i < grapedList.Count ; i++)
			{
				StatusEffect.Graped grap = grapedList[i];
				if (grap == null)
					continue;
				
				grap.Destroy();
			}
			grapedList.Clear();
		}
	}
}
