using System;
using System.Collections.Generic;
using UnityEngine;

namespace StatusEffect
{
    /// <summary>
    /// Base of every status effect. The stat fields are bonuses Character adds onto its base stats,
    /// and each set flag counts once in the owner's matching counter; the owner picks both up on
    /// its next update. A duration of 0 never runs out; otherwise it counts down a fixed 0.04 per
    /// update and the effect ends at 0.
    /// </summary>
    public abstract class StatusEffect : MonoBehaviour, Effect.EffectEventReceiver
    {
        public Character Owner;
        public Character Caster;
        public Skill.BaseSkill castSkill;
        public Metadata.StatusEffect Metadata;
        public Effect.BaseEffect BaseEffect;
        public float durationTimer = 0.0f;
        public bool Destroyed = false;
        public Enums.Skill.ClassResistanceApplyType classResistanceApplyType = Enums.Skill.ClassResistanceApplyType.Compatible;

        private bool isTimeLimited = false;

        #region Flags
        public bool SkillDisable;
        public bool MoveDisable;
        public bool AIDisable;
        public bool EngageDisable;
        public bool SmartRangeAI;
        public bool JumpDisable;
        public bool DiableBeHit;
        public bool DiableDoHit;
        public bool SpineAnimDisable;
        public bool DiableUpdateFace;
        public bool TeamSearchDisable;
        public bool DisplayDisable;
        public string FixSpineAnim;
        public List<Type> StatusReflections = new List<Type>();
        #endregion

        #region Stat
        public float Attack;
        public float Defence;
        public float MaxHp;
        public float Weight;
        public float Speed;
        public float Push;
        public float Size;
        public float RangeAttackPeriod;
        public float RangeAttackRadius;
        public float LandingImpactRange;
        public float LandingImpactToHight;
        public float LandingImpactToSame;
        public float LandingImpactToLow;
        public float DecHpRate;
        public float InHpRate;
        #endregion

        public static StatusEffectTypeLimit GetTypeLimit(Type type)
        {
            if (type == null)
            {
                return null;
            }
            return Attribute.GetCustomAttribute(type, typeof(StatusEffectTypeLimit), true) as StatusEffectTypeLimit;
        }

        /// <summary>
        /// Each effect lives on its own object, which Init puts under the owner.
        /// </summary>
        public static StatusEffect NewStatusEffect(Type type)
        {
            if (type == null || type.IsAbstract || typeof(StatusEffect).IsAssignableFrom(type) == false)
            {
                return null;
            }
            GameObject go = new GameObject(type.Name);
            return go.AddComponent(type) as StatusEffect;
        }

        /// <summary>
        /// One row does not stack: a second instance of the same metadata is refused while one
        /// lives.
        /// </summary>
        public static bool CheckMetaLimit(Metadata.StatusEffect meta, int count)
        {
            return meta == null || count < 1;
        }

        /// <summary>
        /// count is how many effects of the type the character already has. No limit, or a limit
        /// of 0, always allows.
        /// </summary>
        public static bool CheckTypeLimit(int count, StatusEffectTypeLimit att)
        {
            return att == null || att.Limit <= 0 || count < att.Limit;
        }

        public virtual void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            Owner = owner;
            Caster = caster;
            this.castSkill = castSkill;
            durationTimer = duration;
            isTimeLimited = duration > 0.0f;
            Destroyed = false;
            if (castSkill != null && castSkill.Metadata != null)
            {
                classResistanceApplyType = castSkill.Metadata.Compatibility;
            }

            transform.SetParent(owner.transform, false);
            transform.localPosition = Vector3.zero;

            owner.RefreshState = true;
            owner.RefreshStatus = true;
        }

        /// <summary>
        /// From a table row: its duration, cut by the owner's DurationReduce effects, its values,
        /// and its looping effect on the owner.
        /// </summary>
        public virtual void Init(Metadata.StatusEffect metadata, Character owner, Character caster, Skill.BaseSkill castSkill)
        {
            Metadata = metadata;
            if (metadata.EffectPrefab != null)
            {
                BaseEffect = Effect.BaseEffect.CreateEffectFromPrefab(metadata.EffectPrefab, owner.gameObject, owner.gameObject, this);
            }
            Init(owner, owner.GetDurationReduce(metadata.Type, metadata.Duration), metadata.Values, caster, castSkill);
        }

        /// <summary>
        /// Queues the removal on the owner; the object goes at the end of the frame.
        /// </summary>
        public virtual void Destroy()
        {
            if (Destroyed)
            {
                return;
            }
            Destroyed = true;

            if (BaseEffect != null)
            {
                Effect.BaseEffect effect = BaseEffect;
                BaseEffect = null;
                effect.Finish();
            }
            if (Owner != null)
            {
                Owner.RemoveStatusEffectByStatusEffect(this);
                Owner.RefreshState = true;
                Owner.RefreshStatus = true;
            }
            Destroy(gameObject);
        }

        #region [Event]
        public virtual void UpdateStatusEffect()
        {
            if (isTimeLimited == false)
            {
                return;
            }
            durationTimer -= 0.04f;
            if (durationTimer <= 0.0f)
            {
                Destroy();
            }
        }

        public virtual void OnOrtherSkillActived(Skill.BaseSkill skill) { }
        public virtual void OnEnter() { }
        public virtual void OnFired() { }
        public virtual void OnLanding() { }
        public virtual void OnAnybodyLanding(Character target) { }
        public virtual void OnEngaged(Character target) { }
        public virtual void OnHit(Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent) { }
        public virtual void DoShot(Character.HPEvent targetHPDecEvent) { }
        public virtual void BeShot(Character.HPEvent ownerHPDecEvent) { }
        public virtual void DoDie(Character.HPEvent hpEvent) { }
        public virtual void OnKill(Character.HPEvent hpEvent) { }
        public virtual void OnDecTargetHP(Character.HPEvent hpEvent) { }
        public virtual void OnDecOwnerHP(Character.HPEvent hpEvent) { }
        public virtual void OnIncHP(Character.HPEvent hpEvent) { }
        public virtual void StartFeverInEnemyShip() { }
        public virtual void FinishFeverInEnemyShip() { }
        #endregion

        #region [EffectEventReceiver]
        public virtual void OnEffectReachedTargetObject(Effect.BaseEffect effect, GameObject target) { }
        public virtual void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex, Effect.BaseEffect.TimeEvent timeEvent = null) { }
        public virtual void OnEffectStarted(Effect.BaseEffect effect) { }

        /// <summary>
        /// Effects are pooled, so a finished one is let go rather than finished again later.
        /// </summary>
        public virtual void OnEffectFinished(Effect.BaseEffect effect)
        {
            if (effect == BaseEffect)
            {
                BaseEffect = null;
            }
        }

        public virtual bool IsNull()
        {
            return this == null;
        }
        #endregion
    }
}
