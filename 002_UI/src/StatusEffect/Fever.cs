using static Enums.Pirate;
using UnityEngine;


namespace StatusEffect
{
    /// <summary>
    /// Buff for ranged-stance fighters. It ends as soon as the global fever flag reads 0.
    /// </summary>
    [StatusEffectTypeLimit(1, false)]
    public class Fever : StatusEffect
    {
        Character saveTarget = null;
        float MinRadius;
        int StatusID;
        public Fever()
        {

        }

        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            if (owner.curStance != Enums.CardMeta.Stance.Range)
            {
                durationTimer = 0;
            }
            base.Init(owner, duration, values, caster, castSkill);

            // values[0] and values[2..8] are percents of base stats. For example, Hp 1000 with
            // values[2] = 20 gives MaxHp 200.
            Attack = Owner.Data.Attack * (float)values[0] * 0.01f;
            MinRadius = (float)(values[1] * 0.01f);

            MaxHp = Owner.Data.Hp * (float)values[2] * 0.01f;
            Speed = Owner.Data.Speed * (float)values[3] * 0.01f;
            Push = Owner.Data.Push * (float)values[4] * 0.01f;
            Weight = Owner.Data.Weight * (float)values[5] * 0.01f;
            RangeAttackPeriod = (float)Owner.metadata.RangeAttackPeriod * (float)values[6] * 0.01f;
            // The range is cast to int before scaling, so any fraction is dropped. For example,
            // 5.7 with values[7] = 50 gives 2.5.
            RangeAttackRadius = (int)(Owner.metadata.RangeAttackRange) * (float)values[7] * 0.01f;


            Size = Owner.Data.Size * (float)values[8] * 0.01f;
            StatusID = values[9];

            Metadata.StatusEffect meta = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
            if (meta != null)
            {
                ResourceManagerNew.Instance.Load(meta);
            }
        }



        public override void Destroy()
        {
            base.Destroy();

        }

        public override void UpdateStatusEffect()
        {
            base.UpdateStatusEffect();

            // Checked every update, so switching fever off ends the buff on the next tick.
            if ((int)UserDataManager.Instance.FeverBool == 0)
            {
                Destroy();
            }

        }

        public override void DoShot(Character.HPEvent targetHPDecEvent)
        {
            base.DoShot(targetHPDecEvent);
            // Every shot uses Effect2Prefab as its hit effect. StatusID 0 means no extra effect is
            // applied.
            targetHPDecEvent.Effect = this.Metadata.Effect2Prefab;

            if (StatusID != 0)
                targetHPDecEvent.Target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID), Owner, castSkill);
        }



    }
}
