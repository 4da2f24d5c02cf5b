/*
 * While active, this effect raises the owner's stats by percentages of its base data and blocks
 * movement and display, and blocks skills too when flagged. It also applies a status to the owner
 * itself. Init preloads a second status, which OnHit puts on each target the owner hits. Each kill
 * sets the duration back to its starting value. Both a kill and the end of the effect spawn the
 * second effect prefab on the caster.
 */
using UnityEngine;
using Scene;

namespace StatusEffect
{
    [StatusEffectTypeLimit((int)Enums.StatusEffectType.POLYMORPH, true)]
    public class Polymorph : StatusEffect
    {
        int StatusID = 0;
        int StatusID_Me = 0;
        int killCnt = 0;
        float saveDuration = 0;
        float coolTime = 0;

        public Polymorph() : base()
        {
        }
        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);

            // Kept so OnKill can put durationTimer back to the value Init received.
            saveDuration = duration;

            StatusID = values[0];
            Metadata.StatusEffect meta = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
            if (meta != null)
                ResourceManagerNew.Instance.Load(meta);

            // Each bonus is a percentage of the owner's base Data: values[2] = 50 with base Attack
            // 200 adds 100, and a negative value lowers the stat.
            Attack += Owner.Data.Attack * values[2] * 0.01f;
            Speed += Owner.Data.Speed * values[3] * 0.01f;
            Push += Owner.Data.Push * values[4] * 0.01f;
            Weight += Owner.Data.Weight * values[5] * 0.01f;

            StatusID_Me = values[6];
            // The self status from values[6] goes on the owner only when its metadata exists, with
            // the owner as its own caster.
            Metadata.StatusEffect meta2 = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Me);
            if (meta2 != null)
            {
                ResourceManagerNew.Instance.Load(meta2);
                Owner.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID_Me),
                                Owner, castSkill, false);
            }

            MoveDisable = true;
            DisplayDisable = true;
            if (values[1] == 1)
                SkillDisable = true; //스킬 금지 추가됨.

            Owner.SetMoveType(Enums.Navi.MoveType.UNKNOWN);
        }

        public override void UpdateStatusEffect()
        {
            base.UpdateStatusEffect();
        }

        public override void OnKill(Character.HPEvent hpEvent)
        {
            base.OnKill(hpEvent);

            killCnt++;
            // Overwrites rather than adds, so repeated kills reset the timer without stacking
            // extra time.
            durationTimer = saveDuration;

            Effect.BaseEffect.CreateEffectFromPrefab(
                    this.Metadata.Effect2Prefab
                    , Caster.gameObject
                    , Caster.gameObject
                    , this
                    , null
                    );
        }

        public override void OnHit(Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent)
        {
            base.OnHit(ownerHPDecEvent, targetHPDecEvent);

            // A zero values[0] leaves targets without an extra status; otherwise the status
            // preloaded in Init goes on the hit target with the owner as caster.
            if (StatusID != 0)
                targetHPDecEvent.Target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID),
                    Owner, castSkill, false);
        }

        public override void Destroy()
        {
            base.Destroy();

            // Plays the same prefab as a kill once more on the caster, after base teardown.
            Effect.BaseEffect.CreateEffectFromPrefab(
                    this.Metadata.Effect2Prefab
                    , Caster.gameObject
                    , Caster.gameObject
                    , this
                    , null
                    );
        }
    }
}
