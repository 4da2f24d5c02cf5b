/*
 * Damages characters standing in front of the owner while a move skill is active. OnActived resets
 * the hit record and timer and spawns an effect on the owner. UpdateSkill scans every character
 * each tick and hits those in a 2-unit-wide, 1.2-unit-tall band on the facing side. The effect is
 * finished when the animation ends or the owner dies. A per-target timestamp limits each character
 * to one hit per damageCoolTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Skill
{
    public class MoveShove : BaseMoveSkill
    {
        /// <summary>
        /// Minimum time between hits on the same character, from Values[0] in hundredths (50 gives
        /// 0.5).
        /// </summary>
        float damageCoolTime = 0.0f;
        float skillActiveTimer = 0.0f;

        /// <summary>
        /// Maps a character's hash code to the skillActiveTimer value of its last hit; cleared on
        /// each activation.
        /// </summary>
        SortedList<int, float> attackedTargetList = new SortedList<int, float>();

        Effect.BaseEffect effect;

        public MoveShove()
        {
        }

        public override void Init(Character owner, Metadata.Skill metadata)
        {
            base.Init(owner, metadata);

            damageCoolTime = (float)metadata.Values[0] * 0.01f;
        }

        public override void OnActived()
        {
            base.OnActived();

            attackedTargetList.Clear();
            skillActiveTimer = 0.0f;

            if (Metadata.EffectPackPrefab != null)
            {
                // The effect is attached to the owner and flipped to match its facing.
                effect = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.EffectPackPrefab, Owner.gameObject, Owner.gameObject, this);
                if (effect != null)
                {
                    effect.Flip(Owner.IsFlip);
                }
            }
        }

        public override void OnAnimFinish(CharacterMoveAnimator caster)
        {
            base.OnAnimFinish(caster);

            if (effect != null)
            {
                effect.Finish();
            }
        }

        public override void UpdateSkill()
        {
            base.UpdateSkill();

            if (IsSkillActive == false)
            {
                return;
            }

            // Advances a fixed 0.04 per update, on the same scale as damageCoolTime.
            skillActiveTimer += 0.04f;

            var clist = CharacterManager.Instance.CharacterList;
            for (int i = 0; i < clist.Count; i++)
            {
                var t = clist[i];
                if (t == null)
                {
                    continue;
                }

                //이동집중 캐릭 제외
                if (t.EngageDisable > 0)
                {
                    continue;
                }

                if (t.gameObject.activeSelf == false)
                {
                    continue;
                }

                if (t.IsLive == false)
                {
                    continue;
                }

                if (IsTargetGroup(t, BaseSkill.GroupCheckType.TargetCheck) == false)
                {
                    continue;
                }

                if (IsTargetTeam(t) == false)
                {
                    continue;
                }

                if (Mathf.Abs(t.GetWorldPos().y - Owner.GetWorldPos().y) > 1.2f)
                {
                    continue;
                }

                // Facing flipped covers x from owner−2 to owner; unflipped covers owner to
                // owner+2, with both edges included.
                if (Owner.IsFlip)
                {
                    if (t.GetWorldPos().x > Owner.GetWorldPos().x || t.GetWorldPos().x < Owner.GetWorldPos().x - 2.0f)
                    {
                        continue;
                    }
                }

                if (!Owner.IsFlip)
                {
                    if (t.GetWorldPos().x < Owner.GetWorldPos().x || t.GetWorldPos().x > Owner.GetWorldPos().x + 2.0f)
                    {
                        continue;
                    }
                }

                if (attackedTargetList.ContainsKey(t.GetHashCode()))
                {
                    // With damageCoolTime 0.5, a target hit at 0.2 is skipped until the timer
                    // reaches about 0.7; its timestamp is then refreshed and it is hit again.
                    if (damageCoolTime > skillActiveTimer - attackedTargetList[t.GetHashCode()])
                    {
                        continue;
                    }
                    attackedTargetList[t.GetHashCode()] = skillActiveTimer;
                }
                else
                {
                    // First contact hits at once and records the time.
                    attackedTargetList.Add(t.GetHashCode(), skillActiveTimer);
                }

                ProcessDamage(t, Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType.Mix);

            }
        }

        public override void DoDie(Character.HPEvent hpEvent)
        {
            base.DoDie(hpEvent);

            if (effect != null)
            {
                effect.Finish();
            }
        }
    }
}
