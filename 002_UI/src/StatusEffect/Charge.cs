/*
 * Charge bonus that is used up on the owner's first hit. Init sets Speed and Attack as percentages
 * of base stats and preloads two optional statuses. OnHit replaces the hit's damage with the
 * charge Attack and knocks the owner back toward the caster. It then ends the effect and applies
 * the statuses to the target and to the owner.
 */
using static Enums.Pirate;
using UnityEngine;
using StatusEffect;

namespace StatusEffect
{

    public class Charge : StatusEffect
    {
        int StatusID = 0;

        int StatusID_Me = 0;
        public Charge()
        {

        }

        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);

            // Plain assignment, so e.g. base Speed 10 with values[0] = 50 gives a bonus of 5.
            Speed = Owner.Data.Speed * (float)values[0] * 0.01f;
            Attack = Owner.Data.Attack * (float)values[1] * 0.01f;
            StatusID = values[2];
            StatusID_Me = values[3];
            Metadata.StatusEffect meta = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
            if (meta != null)
            {
                ResourceManagerNew.Instance.Load(meta);
            }

            meta = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Me);
            if (meta != null)
            {
                ResourceManagerNew.Instance.Load(meta);
            }



        }

        public override void OnHit(Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
        {
            if (this.Metadata.Effect2Prefab != null)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(
                    this.Metadata.Effect2Prefab,
                    Owner.gameObject,
                    targetHPDecEvent.Target.gameObject,
                    castSkill,
                    null);

                // Effect is mirrored to match the owner's facing.
                effect.Flip(Owner.IsFlip);
            }


            // Damage becomes skill damage worth the charge Attack scaled by the class matchup
            // rate, replacing the normal hit value before base.OnHit runs.
            targetHPDecEvent.DamageType = DamageType.Skill;

            float attackRate = Util.Math.CalcAttacRate(targetHPDecEvent.CasterClassType, targetHPDecEvent.TargetClassType);
            targetHPDecEvent.FinValue = this.Attack * attackRate;

            base.OnHit(ownerHPDecEvent, targetHPDecEvent);

            UnityEngine.Vector2 CasterPos = Caster.GetWorldPos();

            // Vector from owner to caster, raised 8 units; the default push on the owner is
            // cancelled so only this one applies.
            Vector2 look = CasterPos - Owner.GetWorldPos();
            look.y += 8.0f;
            ownerHPDecEvent.IsPushCanceld = true;
            ownerHPDecEvent.Target.SetPushVector(look);

            // Ends the charge after one hit; the statuses below are still applied afterwards.
            Destroy();

            // Zero ids mean no status; values[2] goes to the target, values[3] to the owner.
            if (StatusID != 0)
                targetHPDecEvent.Target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID), Owner, castSkill);

            if (StatusID_Me != 0)
                ownerHPDecEvent.Target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Me), Owner, castSkill);
        }
    }
}
