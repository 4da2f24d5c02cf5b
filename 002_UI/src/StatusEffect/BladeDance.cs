/*
 * Sets the effect's speed from the owner's speed and applies status effect values[0] to the target
 * of each hit event passed to OnHit. When destroyed, it applies status effect values[1] to the
 * owner. Init loads both effects' resources so they are ready for later use.
 */
using Metadata;
using UnityEngine;

namespace StatusEffect
{
    [StatusEffectTypeLimit(1, false)]
    public class BladeDance : StatusEffect
	{
		int StatusID;
		int StatusID_Destroy;

		public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init(owner, duration, values, caster, castSkill);
			StatusID = values[0];
			StatusID_Destroy = values[1];
			// values[2] is a percentage of the owner's speed: a speed of 5 with values[2] = 150
			// gives 7.5.
			Speed = Owner.Data.Speed * values[2] * 0.01f;
			var effectData = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
			if (effectData != null)
			{
				ResourceManagerNew.Instance.Load(effectData);
			}
			var destroyeffectData = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Destroy);
			if (destroyeffectData != null)
			{
				ResourceManagerNew.Instance.Load(destroyeffectData);
			}
		}

		public override void OnHit(Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
		{
			base.OnHit(ownerHPDecEvent, targetHPDecEvent);

			targetHPDecEvent.Target.AddStatusEffect(
					TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID),
					Owner,
					castSkill,
					false);
		}

		public override void Destroy()
		{
			base.Destroy();
			// A values[1] of 0 means no follow-up effect is applied on destroy.
			if (StatusID_Destroy != 0)
			{
				Owner.AddStatusEffect(
					TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Destroy),
					Owner,
					castSkill,
					false);
			}
		}
	}
}
