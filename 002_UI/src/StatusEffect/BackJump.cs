/*
 * Pushes the owner backward and upward. If the owner has a target, it also applies the status
 * effect whose ID is values[0] to that target, with the owner as caster.
 */
using Metadata;
using UnityEngine;

namespace StatusEffect
{
	[StatusEffectTypeLimit(1, false)]
    public class BackJump : StatusEffect
	{
		int StatusID;
		public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init(owner, duration, values, caster, castSkill);
			StatusID = values[0];

			if (Owner.Target!=null)
			{
				var effectData = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
				if (effectData != null)
				{
					ResourceManagerNew.Instance.Load(effectData);

					Owner.Target.AddStatusEffect(
					   effectData,
					   Owner,
					   castSkill,
					   false);
				}
			}

			Vector2 pushVectorXY;
			// The facing direction is negated to push backward: a facing of 1 with values[1] = 30
			// gives x = -3. The y value is values[2] scaled the same way.
			pushVectorXY.x = -Owner.curFaceDir* values[1]*0.1f;
			pushVectorXY.y = values[2]*0.1f;

			Owner.SetPushVector(pushVectorXY);
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
