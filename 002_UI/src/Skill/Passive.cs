/*
 * Skill that picks a main target character in SubCheckActive. On activation it spawns the
 * main-target effect on that target, gathers targets around its position, and damages each one.
 * Effects can also deal damage at a "ProcessDamage" time event through EffectEventProcessDamage.
 * That method builds an HPEvent from the skill metadata and processes it.
 */
namespace Skill
{
	public class Passive : BaseSkill
	{
		protected UnityEngine.Vector3 mainTargetPos;
		private Character mainTargetPosCharacter;

		protected System.Collections.Generic.List<Character> targetList;

		protected override bool SubCheckActive()
		{
			if (base.SubCheckActive() == false)
				return false;

			if (GetTargetPosCharacter(out mainTargetPosCharacter) == false)
				return false;

			return true;
		}

		public override void OnActived()
		{
			if (mainTargetPosCharacter == null)
			{
				// With no main target, -one is used as the position handed to GetTargerList.
				mainTargetPos = -UnityEngine.Vector3.one;
			}
			else
			{
				if (Metadata.MainTargetEffectPrefab != null)
				{
					Effect.BaseEffect eff = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.MainTargetEffectPrefab,
						gameObject,
						mainTargetPosCharacter.gameObject,
						this);

					if (eff != null)
						eff.Flip(Owner.IsFlip);
				}

				mainTargetPos = mainTargetPosCharacter.GetWorldPos();
			}


			// The base activation runs only after mainTargetPos and the target effect are set.
			base.OnActived();

			int team = GetTargetTeam();
			targetList = GetTargerList(mainTargetPos, team);
			// A null list skips damage, but an empty list simply loops zero times.
			if (targetList == null)
				return;

			for (int i = 0 ; i < targetList.Count ; i++)
			{
				Character target = targetList[i];
				if (target == null)
					continue;

				ProcessDamage(target, Metadata.DamageCancel, Enums.Skill.ClassResistanceApplyType.Mix);
			}
		}

		public override void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex, Effect.BaseEffect.TimeEvent timeEvent = null)
		{
			base.OnEffectReachedEventTime(effect, eventIndex, timeEvent);

			switch (timeEvent.Name)
			{
			case "ProcessDamage":
				EffectEventProcessDamage(effect, timeEvent);
				break;
			}
		}

		public void EffectEventProcessDamage(Effect.BaseEffect effect, Effect.BaseEffect.TimeEvent timeEvent = null)
		{
			// Damage goes to the effect's target object, and only when it carries a Character.
			Character target = effect.Target.GetComponent<Character>();
			if (target == null)
				return;

			// A Damage of zero in the metadata skips the event entirely.
			if (Metadata.Damage == 0)
				return;

			int damage = GetDamageValue(target);
			
			// 대미지의 'StatusEffectEvent' 실행 여부
			bool isIgnoeStatusEvent = false;
			// IncHP, DecTargetHP and DecOwnerHP actives set the flag, so their hits skip skill
			// status events.
			if (Metadata.Active == Enums.Skill.ActiveType.IncHP
				|| Metadata.Active == Enums.Skill.ActiveType.DecTargetHP
				|| Metadata.Active == Enums.Skill.ActiveType.DecOwnerHP)
			{
				isIgnoeStatusEvent = true;
			}
			
			
			Character.HPEvent hpEvent = null;
			// Negative damage passes its magnitude with false as the last argument; zero or
			// positive damage passes itself with true.
			if (damage < 0)
				hpEvent = target.DecHP(Owner, -damage, this, false);
			else if (damage >= 0)
				hpEvent = target.DecHP(Owner, damage, this, true);
			
			hpEvent.IsIgnorSkillStatusEvent = isIgnoeStatusEvent;
			hpEvent.ClassResistanceApply = Metadata.Compatibility;			
			
			// A PushRate of 0 cancels the push; otherwise the push power is Owner.Push times
			// PushRate, so 2 times 1.5 gives 3.
			if (Metadata.PushRate == 0)
			{
				hpEvent.IsPushCanceld = true;
			}
			else
			{
				hpEvent.IsPushCanceld = false;
				hpEvent.IsPushCalcByCharacter = true;
				hpEvent.OriPushPower = Owner.Push * Metadata.PushRate;
			}
			// Process runs only after every HPEvent field above has been set.
			hpEvent.Process();
		}
	}
}
