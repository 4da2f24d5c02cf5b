using System;
using System.Collections.Generic;
using UnityEngine;

namespace Skill
{
    /// <summary>
    /// Base of every pirate skill. Character forwards its events here; an event whose ActiveType
    /// matches the row's Active may fire the skill when it is off cooldown, under its use limit,
    /// passes SubCheckActive and wins the Per roll. Timers step a fixed 0.04 per update like
    /// Character.
    /// </summary>
    public class BaseSkill : MonoBehaviour, Effect.EffectEventReceiver
    {
        public enum GroupCheckType
        {
            TargetCheck,
        }

        public class ActiveInfo
        {
            public Character Target;
        }

        public Character Owner;
        public Metadata.Skill Metadata;
        public ActiveInfo ActiveInfoData = new ActiveInfo();
        public float CooltimeTimer = 0.0f;
        public bool Destroyed = false;

        private int activeCount = 0;

        /// <summary>
        /// Each skill lives on its own object, which Init puts under the owner.
        /// </summary>
        public static BaseSkill NewSkill(Type type)
        {
            if (type == null || type.IsAbstract || typeof(BaseSkill).IsAssignableFrom(type) == false)
            {
                return null;
            }
            GameObject go = new GameObject(type.Name);
            return go.AddComponent(type) as BaseSkill;
        }

        /// <summary>
        /// A new skill starts on its full cooldown.
        /// </summary>
        public virtual void Init(Character owner, Metadata.Skill metadata)
        {
            Owner = owner;
            Metadata = metadata;
            ResourceManagerNew.Instance.Load(metadata);
            Destroyed = false;
            activeCount = 0;
            CooltimeTimer = metadata.CoolTime;

            transform.SetParent(owner.transform, false);
            transform.localPosition = Vector3.zero;
        }

        public virtual void Destroy()
        {
            if (Destroyed)
            {
                return;
            }
            Destroyed = true;
            if (Owner != null)
            {
                Owner.RemoveSkill(this);
            }
            Destroy(gameObject);
        }

        public virtual void CheckActive(Enums.Skill.ActiveType type)
        {
            if (Destroyed || Owner == null || Metadata == null || Metadata.Active != type)
            {
                return;
            }
            if (Owner.SkillDisable > 0 || CooltimeTimer > 0.0f)
            {
                return;
            }
            if (Metadata.ActiveLimit > 0 && activeCount >= Metadata.ActiveLimit)
            {
                return;
            }
            if (SubCheckActive() == false)
            {
                return;
            }
            if (Util.Random.IRange(0, 100) >= Metadata.Per)
            {
                return;
            }
            OnActived();
        }

        protected virtual bool SubCheckActive()
        {
            return Owner != null && Owner.IsLive;
        }

        /// <summary>
        /// Restarts the cooldown, counts the use, applies the caster buff and effect, and tells the
        /// owner's other skills and effects.
        /// </summary>
        public virtual void OnActived()
        {
            CooltimeTimer = Metadata.CoolTime;
            activeCount++;

            if (Metadata.CasterBuff != null)
            {
                Owner.AddStatusEffect(Metadata.CasterBuff, Owner, this);
            }
            if (Metadata.CasterEffectPrefab != null)
            {
                Effect.BaseEffect.CreateEffectFromPrefab(Metadata.CasterEffectPrefab, Owner.gameObject, Owner.gameObject, this);
            }
            Owner.OnSkillActived(this);
        }

        #region [Damage]
        /// <summary>
        /// Damage is the owner's attack times the row's Damage rate; a negative rate heals.
        /// </summary>
        public int GetDamageValue()
        {
            return (int)(Owner.Attack * Metadata.Damage);
        }

        public int GetDamageValue(Character target)
        {
            return GetDamageValue();
        }

        public float GetPush()
        {
            return Metadata.PushRate;
        }

        public void ProcessDamage(Character target, Enums.Skill.DamageCancelType damageCancel, Enums.Skill.ClassResistanceApplyType classResistance)
        {
            new SkillProsseceDamage(this).ProcessDamage(target, GetDamageValue(target), damageCancel, classResistance);
        }
        #endregion

        #region [Target]
        /// <summary>
        /// The target must be in one of the inclusion groups (when the row has any) and in none of
        /// the excepted groups.
        /// </summary>
        public bool IsTargetGroup(Character target, GroupCheckType type)
        {
            if (target == null || target.metadata == null)
            {
                return false;
            }
            string[] groups = string.IsNullOrEmpty(target.metadata.Groups) ? new string[0] : target.metadata.Groups.Split(',');

            if (Metadata.InclusionGroups != null && Array.Exists(Metadata.InclusionGroups, g => Array.IndexOf(groups, g) >= 0) == false)
            {
                return false;
            }
            if (Metadata.ExceptGroups != null && Array.Exists(Metadata.ExceptGroups, g => Array.IndexOf(groups, g) >= 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Healing skills (negative damage) aim at the owner's side, others at the opposite side.
        /// </summary>
        public bool IsTargetTeam(Character target)
        {
            return target != null && (int)target.GetCurTeam() == GetTargetTeam();
        }

        public int GetTargetTeam()
        {
            Enums.Pirate.Team team = Owner.GetCurTeam();
            if (Metadata.Damage >= 0.0f)
            {
                team = team == Enums.Pirate.Team.Enemy ? Enums.Pirate.Team.Ally : Enums.Pirate.Team.Enemy;
            }
            return (int)team;
        }

        /// <summary>
        /// The character the skill centres on: the owner when the row has no Distance, otherwise
        /// the owner's target within Distance.
        /// </summary>
        public bool GetTargetPosCharacter(out Character target)
        {
            if (Metadata.Distance <= 0.0f)
            {
                target = Owner;
                return true;
            }
            target = Owner.Target;
            if (target == null || target.IsLive == false)
            {
                return false;
            }
            return (target.GetWorldPos() - Owner.GetWorldPos()).magnitude <= Metadata.Distance;
        }

        /// <summary>
        /// Live, engageable characters of the team within Radius of pos, nearest first, at most
        /// Targetea of them (0 for no cap).
        /// </summary>
        public List<Character> GetTargerList(Vector3 pos, int team)
        {
            List<Character> list = new List<Character>();
            List<Character> all = CharacterManager.Instance.CharacterList;
            for (int i = 0; i < all.Count; ++i)
            {
                Character c = all[i];
                if (c == null || c.IsLive == false || c.gameObject.activeSelf == false || c.EngageDisable > 0)
                {
                    continue;
                }
                if ((int)c.GetCurTeam() != team || IsTargetGroup(c, GroupCheckType.TargetCheck) == false)
                {
                    continue;
                }
                if (((Vector2)pos - c.GetWorldPos()).magnitude > Metadata.Radius)
                {
                    continue;
                }
                list.Add(c);
            }
            list.Sort((a, b) => ((Vector2)pos - a.GetWorldPos()).sqrMagnitude.CompareTo(((Vector2)pos - b.GetWorldPos()).sqrMagnitude));
            if (Metadata.Targetea > 0 && list.Count > Metadata.Targetea)
            {
                list.RemoveRange(Metadata.Targetea, list.Count - Metadata.Targetea);
            }
            return list;
        }
        #endregion

        #region [Event]
        public virtual void UpdateSkill()
        {
            if (CooltimeTimer > 0.0f)
            {
                CooltimeTimer -= 0.04f;
            }
        }

        public virtual void OnOrtherSkillActived(BaseSkill skill) { }
        public virtual void OnEnter() { }
        /// <summary>
        /// An active skill (pressed while its pirate flies) shows its button for the player's own
        /// pirate; a replay presses nothing.
        /// </summary>
        public virtual void OnFired()
        {
            if (Metadata.Active == Enums.Skill.ActiveType.ButtonWhenFire && Owner.GetCurTeam() == Enums.Pirate.Team.Player
                && Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.CurMode != Enums.Ingame.GameMode.RegionReplayPVP)
            {
                UIManager.Instance.Show<UI.SkillActiveButton>().Init(Owner);
            }
        }

        public virtual void OnSkillButtonClick()
        {
            ActiveInfoData.Target = Owner.Target;
            CheckActive(Enums.Skill.ActiveType.ButtonWhenFire);
            HideButton();
        }

        public virtual void OnLanding()
        {
            HideButton();
            ActiveInfoData.Target = Owner.Target;
            CheckActive(Enums.Skill.ActiveType.Landing);
        }

        private void HideButton()
        {
            UI.SkillActiveButton button;
            if (UIManager.Instance.TryGetPanel(out button) && button.Owner == Owner)
            {
                UIManager.Instance.Hide<UI.SkillActiveButton>();
            }
        }

        public virtual void OnAnybodyLanding(Character target) { }
        public virtual void OnEngageed(Character target) { }
        public virtual void OnHit(Character.HPEvent ownerHPDecEvent, Character.HPEvent targetHPDecEvent) { }
        public virtual void DoShot(Character.HPEvent targetHPDecEvent) { }
        public virtual void BeShot(Character.HPEvent ownerHPDecEvent) { }
        public virtual void DoDie(Character.HPEvent hpEvent) { }
        public virtual void OnKill(Character.HPEvent hpEvent) { }
        public virtual void OnAnybodyDead(Character.HPEvent hpEvent) { }

        public virtual void OnDecOwnerHP(Character.HPEvent hpEvent)
        {
            ActiveInfoData.Target = hpEvent.Caster as Character;
            CheckActive(Enums.Skill.ActiveType.DecOwnerHP);
        }

        public virtual void OnDecEnemyHP(Character.HPEvent hpEvent)
        {
            ActiveInfoData.Target = hpEvent.Target;
            CheckActive(Enums.Skill.ActiveType.DecTargetHP);
        }

        public virtual void OnIncHP(Character.HPEvent hpEvent)
        {
            ActiveInfoData.Target = hpEvent.Target;
            CheckActive(Enums.Skill.ActiveType.IncHP);
        }

        public virtual void OnStartFever() { }
        public virtual void OnFinishFever() { }
        #endregion

        #region [EffectEventReceiver]
        public virtual void OnEffectReachedTargetObject(Effect.BaseEffect effect, GameObject target) { }
        public virtual void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex, Effect.BaseEffect.TimeEvent timeEvent = null) { }
        public virtual void OnEffectStarted(Effect.BaseEffect effect) { }
        public virtual void OnEffectFinished(Effect.BaseEffect effect) { }

        public virtual bool IsNull()
        {
            return this == null;
        }
        #endregion
    }
}
