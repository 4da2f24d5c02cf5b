/*
 * A skill base that moves its owner with a move animation and, when it has an activation target,
 * plays a grab animation on that target. Init builds the animators from metadata prefabs,
 * SubCheckActive gates activation, and OnActived sets IsSkillActive, swaps in a fresh DoMove
 * status effect and starts the animations. When the move animator reports it has finished, the
 * flag is cleared and the status effect is destroyed. Named animation events lead to effect
 * spawning, the damage hook or a display flip, and an effect time event named "ProcessGrapDamage"
 * damages the grab target.
 */
using System;
using UnityEngine;

namespace Skill
{
    // 이동 + 이동 관련 애니메이션을 보여줄 수 있는 스킬 기본 클래스.
    public class BaseMoveSkill : BaseSkill, CharacterGrapedAnimEventReciver, CharacterAnimEventReciver
    {
        
        public bool ForcedActive = false;
        /// <summary>
        /// Set on activation and cleared when the move animation finishes; while it is set,
        /// SubCheckActive refuses, so the skill cannot restart mid-move.
        /// </summary>
        protected bool IsSkillActive = false;

        protected CharacterMoveAnimator moveAnimator;
        protected CharacterGrapAnimator grapAnimator;

        /// <summary>
        /// Holds the DoMove effect added on activation so it can be destroyed on finish or before a
        /// new activation.
        /// </summary>
        protected StatusEffect.DoMove moveStatusEffect = null;

        public BaseMoveSkill()
        {

        }

        public override void Init(Character owner, Metadata.Skill metadata)
        {
            base.Init(owner, metadata);
            // The move animator is created with no null check, so metadata must supply a prefab
            // carrying a CharacterMoveAnimator.
            var moveAniPrefab = metadata.MoveAnimator.GetAsset<GameObject>();
            var moveAnimatorInstance = GameObject.Instantiate(moveAniPrefab);
            moveAnimator = moveAnimatorInstance.GetComponent<CharacterMoveAnimator>();
            moveAnimator.Init(owner, this);

            var grapAniPrefab = metadata.GrapAnimator.GetAsset<GameObject>();
            // The grab animator is optional; later code null-checks grapAnimator before using it.
            if (grapAniPrefab != null)
            {
                var grapAnimatorInstance = GameObject.Instantiate(grapAniPrefab);
                grapAnimator = grapAnimatorInstance.GetComponent<CharacterGrapAnimator>();
                grapAnimator.Init(owner, this);
            }
        }

        protected override bool SubCheckActive()
        {
            if (Owner == null)
            { 
				return false;
			}
            var sector = Owner.GetCurSector();
			// Refuses activation for a Team1 owner whose current sector belongs to the stage the
			// player's ship is navigating.
			if(sector != null && Owner.GetCurTeam() == Enums.Pirate.Team.Team1 && Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.myShip != null &&
			   Scene.InGameScene.Instance.myShip.naviStage == sector.parentStage)
			{
				return false;
			}

            var metadata = Metadata;
            // Unless the active type is ButtonWhenFire, the skill cannot start while the owner is
            // firing.
            if (metadata.Active != Enums.Skill.ActiveType.ButtonWhenFire &&
                Owner.GetIsFiring() == true)
            {
                return false;
            }

            if(moveAnimator.CheckNavi() == false)
            {
                return false;
            }

            if(IsSkillActive == true)
            {
                return false;
            }

            return true;
        }

        public override void OnActived()
        {
            base.OnActived();

            IsSkillActive = true;

            // Destroys any earlier DoMove from this skill so the new one replaces it.
            if(moveStatusEffect != null)
            {
                moveStatusEffect.Destroy();
            }
            moveStatusEffect = Owner.AddStatusEffect(typeof(StatusEffect.DoMove)) as StatusEffect.DoMove;
            moveAnimator.PlayAnim(Metadata.MoveAniAniClip.GetAsset<AnimationClip>());

            // The grab animation needs a grab animator, activation info and a target.
            if (grapAnimator != null && ActiveInfoData != null && ActiveInfoData.Target != null)
            {
                grapAnimator.PlayAnim(ActiveInfoData.Target, Metadata.GrapAni.GetAsset<AnimationClip>());
            }
        }

        public override void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex, Effect.BaseEffect.TimeEvent timeEvent = null)
        {
            base.OnEffectReachedEventTime(effect, eventIndex, timeEvent);

            // After the base handling, only the "ProcessGrapDamage" event acts; other names are
            // ignored.
            switch(timeEvent.Name)
            {
                case "ProcessGrapDamage":
                    ProcessGrapDamageEffEvent();
                    break;
            }
        }

		protected virtual void ProcessGrapDamageEffEvent()
        {
            if (grapAnimator == null || grapAnimator.TargetCharacter == null)
            {
                return;
            }
            // Hits the grab target, applying all damage with Mix class resistance.
            ProcessDamage(grapAnimator.TargetCharacter, Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType.Mix);
        }

        public virtual void OnAnimFinish(CharacterMoveAnimator caster)
        {
            IsSkillActive = false;

            if(moveStatusEffect == null)
            {
                return;
            }
            moveStatusEffect.Destroy();
        }

        public virtual void OnAnimEvent(CharacterGrapAnimator caster, string eventName)
        {

        }
        public virtual void OnAnimFinish(CharacterGrapAnimator caster)
        {

        }

        public virtual bool OnAnimEvent(CharacterMoveAnimator caster, string eventName)
        {
            switch(eventName)
            {
                case "Effect":
                    {
                        EffectAniEvent();
                        return true;
                    }

                case "Damage":
                    {
                        DamageAniEvent();
                        return true;
                    }

                // Unmatched names return false so the animator knows the event was not handled.
                default:
                    {
                        // 캐릭터 방향전환
                        if (eventName.Contains("DisplayFlip"))
                        {
                            // "true" is tested first, so a name containing both words flips; a
                            // "DisplayFlip" name with neither falls through to false.
                            if (eventName.Contains("true"))
                            {
                                DisplayFlipAniEvent(true);
                                return true;
                            }
                            if (eventName.Contains("false"))
                            {
                                DisplayFlipAniEvent(false);
                                return true;
                            }                            
                        }
                        return false;
                    }   
            }

            
        }

        protected virtual void EffectAniEvent()
        {
            if (null == Metadata.EffectPackPrefab)
            {
                return;
            }

            Vector3 tempLocalPos = Vector3.zero;

            // Owner 가 뒤집혀 있을 때 이펙트 X 좌표 보정
            tempLocalPos.x = -Metadata.EffectPackPrefab.transform.position.x * 2f;

            if (false == Owner.IsFlip)
            {
                tempLocalPos.x = 0;
            }

            Effect.BaseEffect effect;
            // The effect aims at the grab target when one exists, else at the owner itself.
            if (grapAnimator == null || grapAnimator.TargetCharacter == null)
            {
                effect = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.EffectPackPrefab, Owner.gameObject, Owner.gameObject, tempLocalPos, this);
            }
            else
            {
                effect = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.EffectPackPrefab, Owner.gameObject, grapAnimator.TargetCharacter.gameObject, tempLocalPos, this);
            }
            if (null != effect)
            {
                effect.Flip(Owner.IsFlip);
            }
        }

        protected virtual void DamageAniEvent()
        {

        }

        protected virtual void DisplayFlipAniEvent(bool flip)
        {
            // Flip is relative to the owner's facing when the animation started: true reverses it,
            // false restores it.
            if(flip == true)
            {
				Owner.SetFlip(!moveAnimator.AniStartedOwnerFlip);
            }
            else
            {

                Owner.SetFlip(moveAnimator.AniStartedOwnerFlip);
            }
        }
    }
}
