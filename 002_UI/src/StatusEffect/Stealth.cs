/*
 * Hides a character: while active it halves the owner's sprite opacity, changes or disables its
 * AI, and ends on the owner's next hit or shot, passing a follow-up status to the struck target.
 * Init reads values[0] as that follow-up status ID, values[1] as the mode and, in mode 1,
 * values[2] as a heal percentage, which Destroy applies when it undoes the mode.
 */
using UnityEngine;
using static Enums.CardMeta;
using static Enums.Ingame;
using UI;

namespace StatusEffect
{
	public class Stealth : StatusEffect {
		int StatusID;
		int type;
		float hpRegen;

		public Stealth()
			:base()
		{

		}

		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			if(Scene.InGameScene.Instance != null)
			{
				if(Scene.InGameScene.Instance.CurMode == GameMode.Colosseum || Scene.InGameScene.Instance.CurMode == GameMode.Arena )
				{
					// In Colosseum and Arena a zero or over-long duration is capped at 1000.
					if(duration == 0 || duration > 1000)
					{
						duration = 1000;
					}
				}
			}

			base.Init (owner, duration, values, caster, castSkill);
			EngageDisable = true;
			StatusID = values[0];
			Metadata.StatusEffect meta = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
			if(meta != null)
				ResourceManagerNew.Instance.Load(meta);
			type = values[1];
			if(type == 0)
			{
				owner.SetCurAi(AI.SearchAdvantage);
				owner.SetTarget(null);
			}
			else if(type == 1)
			{
				AIDisable = true;
				owner.SetTarget(null);
				// Percentage to fraction: values[2] = 25 gives 0.25, so a quarter of max HP is
				// restored when stealth ends.
				hpRegen = values[2]*0.01f;
			}
			owner.spineCharcter.SetAlpha(0.5f);
		}

		public override void Destroy ()
		{
			base.Destroy ();
			if(type == 0)
			{
				Owner.SetCurAi(AI.Search);
			}
			else if(type == 1)
			{
				// With IsDecrease cleared below, this event is processed as a gain of MaxHp ×
				// hpRegen, with MaxHp read at the moment stealth ends.
				Character.HPEvent hpUpEvent = Owner.DecHP(null, Owner.MaxHp*hpRegen);
				hpUpEvent.IsPushCalcByCharacter = false;
				hpUpEvent.IsPushCanceld = false;
				hpUpEvent.IsDecrease = false;
				hpUpEvent.Process();
			}
			Owner.spineCharcter.SetAlpha(1f);
		}

		public override void OnHit (Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
		{
			base.OnHit (ownerHPDecEvent, targetHPDecEvent);
			// Stealth ends before the follow-up status and bonus damage reach the struck target.
			Destroy();
			if(StatusID != 0)
			{
				targetHPDecEvent.Target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID), Owner, castSkill, false);
			}
			// With variation type 1 the hit also spawns the second effect prefab and applies the
			// casting skill's damage to the target.
			if(Metadata.VariationType == 1 && castSkill != null)
			{	
				Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, Owner.gameObject, targetHPDecEvent.Target.gameObject, castSkill);
				castSkill.ProcessDamage(targetHPDecEvent.Target, Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType.Mix);
			}
		}

		public override void DoShot (Character.HPEvent targetHPDecEvent)
		{
			base.DoShot (targetHPDecEvent);
			// Same sequence as OnHit, triggered by a shot instead of a hit.
			Destroy();
			if(StatusID != 0)
				targetHPDecEvent.Target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID), Owner, castSkill, false);

			if(Metadata.VariationType == 1 && castSkill != null)
			{
				Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, Owner.gameObject, targetHPDecEvent.Target.gameObject, castSkill);
				castSkill.ProcessDamage(targetHPDecEvent.Target, Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType.Mix);
			}
		}
		
	}
}
