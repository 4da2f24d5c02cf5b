/*
 * Turns the owner into another card's Spine character for the effect's duration, with stat bonuses
 * and status effects attached. Init loads the card and the statuses, adds the card's skeleton at
 * index 1, switches to it and registers the owner's animation-complete callback. Destroy removes
 * that callback and switches back to index 0, so the two must stay paired. Each kill refills the
 * remaining time, and each hit passes a status to the target.
 */
using static Enums.Pirate;
using UnityEngine;
using StatusEffect;

namespace StatusEffect
{
    [StatusEffectTypeLimit(1, false)]    
    public class ChangeSpine : StatusEffect
    {
        Metadata.Card ChangeTarger = null;
        int StatusID = 0;
        int StatusID_Me = 0;

        private int killCnt = 0;

        /// <summary>
        /// Full duration kept from Init so OnKill can restore the timer to it.
        /// </summary>
        float saveDuration = 0.0f;
        float coolTime = 0.0f;

        public ChangeSpine()
        {

        }

        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);
            saveDuration = duration;

            // values[0] is the card id whose Spine data is added as the owner's second main
            // skeleton.
            ChangeTarger = TableDataManager.GetMetadata<Metadata.Card>(values[0]);
            ResourceManagerNew.Instance.Load(ChangeTarger);
            Owner.spineCharcter.AddMainSkeletons(ChangeTarger.GetCharacterSpineData(), Owner.transform, 1.0f);
            Owner.spineCharcter.ChangeMainSkeleton(1);

            // Registered here and removed in Destroy; any forced animation is then cleared.
            Owner.spineCharcter.AnimationComplete(Owner.CompleteDelegate);
            Owner.ResetForcedAnimation();

            StatusID = values[1];
            Metadata.StatusEffect status = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
            if (status != null)
            {
                ResourceManagerNew.Instance.Load(status);
            }

            // values[3] to values[6] are percentages of base stats added to the bonuses, e.g. base
            // Attack 200 with values[3] = 25 adds 50.
            Attack += Owner.Data.Attack * (float)values[3] * 0.01f;
            Speed += Owner.Data.Speed * (float)values[4] * 0.01f;
            Push += Owner.Data.Push * (float)values[5] * 0.01f;
            Weight += Owner.Data.Weight * (float)values[6] * 0.01f;
            // values[7] is applied to the owner at once if it resolves to metadata.
            StatusID_Me = values[7];
            Metadata.StatusEffect status2 = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Me);
            if (status2 != null)
            {
                ResourceManagerNew.Instance.Load(status2);
                Owner.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Me), Owner, castSkill);
            }
            // values[2] = 1 blocks skill use while transformed.
            if (values[2] == 1)
            {
                SkillDisable = true;
            }
        }

        public override void UpdateStatusEffect()
        {
            base.UpdateStatusEffect();
        }

        public override void OnKill(Character.HPEvent hpEvent)
        {
            base.OnKill(hpEvent);
            killCnt++;
            // Each kill resets the remaining time to the full duration, so chained kills keep the
            // form.
            durationTimer = saveDuration;

            Effect.BaseEffect.CreateEffectFromPrefab(
                   this.Metadata.Effect2Prefab,
                   Caster.gameObject,
                   Caster.gameObject,
                   this,
                   null);
        }

        public override void OnHit(Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
        {
            base.OnHit(ownerHPDecEvent, targetHPDecEvent);
            // Zero in values[1] means no on-hit status.
            if(StatusID != 0)

                targetHPDecEvent.Target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID), Owner, castSkill);

        }


        public override void Destroy()
        {
            base.Destroy();
            Owner.spineCharcter.DeleteAnimationComplete(Owner.CompleteDelegate);
            Effect.BaseEffect.CreateEffectFromPrefab(
   this.Metadata.Effect2Prefab,
   Caster.gameObject,
   Caster.gameObject,
   this,
   null);
            // Back to the owner's first skeleton at index 0.
            Owner.spineCharcter.ChangeMainSkeleton(0);



        }
    }
}
