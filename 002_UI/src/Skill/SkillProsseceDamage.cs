/*
 * Applies a skill's hit to one target, using values from the skill's metadata. Damage, status
 * effect and visual effect can run together through ProcessDamage or one at a time. The
 * constructor keeps the skill's Owner and Metadata references as they were at that moment, and
 * every method reads those references.
 */
using UnityEngine;
using Metadata;

namespace Skill
{
    /// <summary>
    /// 스킬 처리시 DMG 부분을 분리 및 함수화도 한다.....
    /// </summary>
    public class SkillProsseceDamage
    {
        private Metadata.Skill Metadata;
        private Character Owner;
        private BaseSkill skill;

        /// <summary>
        /// If the skill's Owner or Metadata is reassigned after construction, this object still
        /// uses the earlier references.
        /// </summary>
        public SkillProsseceDamage(BaseSkill skill)
        {
            this.skill = skill;
            this.Owner = skill.Owner;
            this.Metadata = skill.Metadata;
        }

        /// <summary>
        /// 그냥 일반적으로 데미지 + 파워 + 이펙트 처리한다.
        /// </summary>
        public void ProcessDamage(Character target, int damage, Enums.Skill.DamageCancelType DamageType = Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType damageCompatibility = Enums.Skill.ClassResistanceApplyType.Mix)
        {
            // Each step checks its own conditions. When damage is cancelled or the metadata damage
            // is zero, the status effect and visual effect are still applied.
            ProcessDamageOnly(target, damage, DamageType, damageCompatibility);
            AddStatusEffectOnly(target);
            AddEffectOnly(target);
        }

        // 개별 처리 부분.....
        /// <summary> 데미지만 준다 </summary>
        public void ProcessDamageOnly(Character target, int damage, Enums.Skill.DamageCancelType DamageType = Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType damageCompatibility = Enums.Skill.ClassResistanceApplyType.Mix)
        {
            // 데미지 계산
            if (DamageType == Enums.Skill.DamageCancelType.CancelSkillDamage || DamageType == Enums.Skill.DamageCancelType.CancelAllDamage) return;
            // Metadata with zero damage skips the whole HP event, including push.
            if (Metadata.Damage == 0f) return;
            // Mix means the caller defers to the compatibility set in the skill's metadata.
            if (damageCompatibility == Enums.Skill.ClassResistanceApplyType.Mix) damageCompatibility = Metadata.Compatibility;

            // 데미지, 힐, 데미지Target, 힐Target
            bool isSkillTrue = false;
            // HP-changing skill types mark the event to ignore skill status events.
            if (Metadata.Active == Enums.Skill.ActiveType.IncHP || Metadata.Active == Enums.Skill.ActiveType.DecTargetHP || Metadata.Active == Enums.Skill.ActiveType.DecOwnerHP) isSkillTrue = true;

            Character.HPEvent hpEvent = null;
            // 길이별로
            if (damage < 0) hpEvent = target.DecHP(Owner, -damage, skill, false);
            else if (damage >= 0) hpEvent = target.DecHP(Owner, damage, skill, true);
            //정리함...
            hpEvent.IsIgnorSkillStatusEvent = isSkillTrue;
            // Resistance handling is set on the event before Process runs.
            hpEvent.ClassResistanceApply = damageCompatibility;

            // 공용 푸쉬 처리
            if (Metadata.PushRate == 0f)
            {
                // A PushRate of zero cancels knockback entirely.
                hpEvent.IsPushCanceld = true;
            }
            else
            {
                hpEvent.IsPushCanceld = false;
                hpEvent.IsPushCalcByCharacter = true;
                // Push strength scales the owner's Push stat. For example, Push 10 with PushRate
                // 0.5 gives 5.
                hpEvent.OriPushPower = Owner.Push * Metadata.PushRate;
            }
            // Process runs only after every event field has been filled in.
            hpEvent.Process();
        }

        /// <summary> 상태부여만 </summary>
        public void AddStatusEffectOnly(Character target)
        {
            if (Metadata.TargetBuff != null)
            {//상태이상 처리
                // The buff is applied with the owner and skill as its source.
                target.AddStatusEffect(Metadata.TargetBuff, Owner, skill);
            }
        }

        /// <summary> 이펙트만 </summary>
        public void AddEffectOnly(Character target)
        {
            if (Metadata.TargetEffectPrefab != null)
            {
                Effect.BaseEffect be = null;
                be = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.TargetEffectPrefab, Owner.gameObject, target.gameObject);
                if (null != be)
                {
                    // The effect is initialised at the prefab's own position, from the owner to
                    // the target.
                    be.Init(Metadata.TargetEffectPrefab.transform.position, Owner.gameObject, target.gameObject, skill);
                }
            }
        }

    }
}
