/*
 * A bomb attached to a character that goes off when it is destroyed or when its carrier dies. It
 * damages the carrier by a share of the caster's attack, plays the second effect, and spreads a
 * follow-up status to the carrier's active teammates within range.
 */
using UnityEngine;
using static Enums.CardMeta;

namespace StatusEffect
{
	public class StickyBoomb : StatusEffect {
		public float damage;
		int StatusID;

		public float casterAtk;
		float Radius;
		public StickyBoomb()
			:base()
		{

		}
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);

			if(caster != null)
			{
				// Damage is fixed at attach time from the caster's attack: Attack 200 and
				// values[2] = 150 give 300.
				damage = caster.Attack*values[2]*0.01f;
				casterAtk = caster.Attack;
			}
			// values[1] is in tenths: 30 gives a radius of 3 world units.
			Radius = values[1]*0.1f;
			StatusID = values[0];
			Metadata.StatusEffect meta = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
			if(meta != null)
				ResourceManagerNew.Instance.Load(meta);
		}

		public override void DoDie (Character.HPEvent hpEvent)
		{
			base.DoDie (hpEvent);
			Destroy();
		}
		
		
		public override void Destroy ()
		{
			base.Destroy ();
			// The blast damages the carrier itself and is credited to the caster.
			Character.HPEvent hpEvent = Owner.DecHP(Caster, damage, this);
			hpEvent.IsPushCanceld = true;
			hpEvent.CrateDefaultEffect = false;
			hpEvent.ClassResistanceApply = classResistanceApplyType;
			hpEvent.Process();

			Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, Owner.gameObject, Owner.gameObject, this);

			// Spreading needs a caster and the carrier's sector, whose stage the loop compares
			// against.
			if(Caster == null)
				return;
			if(Owner.GetCurSector() == null)
				return;
			
			for (int i = 0; i < CharacterManager.Instance.CharacterList.Count; i++) {
				Character target = CharacterManager.Instance.CharacterList [i];
				if(target == Owner)
					continue;
				if(target == null)
					continue;
				if(target.gameObject.activeSelf == false)
					continue;
				// Candidates must be on the carrier's team, on the same stage and not
				// engage-disabled.
				if(target.GetCurTeam() != Owner.GetCurTeam())
					continue;
				if(target.GetCurSector() == null)
					continue;
				if(target.GetCurSector().parentStage != Owner.GetCurSector().parentStage)
					continue;
				if(target.EngageDisable > 0)
					continue;

				// Strictly inside the radius; a target exactly at Radius is not affected.
				if((target.GetWorldPos() - Owner.GetWorldPos ()).magnitude < Radius )
				{
					if(StatusID != 0)
						target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID), Caster, castSkill, false);
				}
			}
		}
	}
}
