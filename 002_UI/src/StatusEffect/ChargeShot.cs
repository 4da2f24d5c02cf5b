/*
 * Owner's AI is switched off while it locks onto nearby enemies one at a time, then shoots them in
 * the order chosen. UpdateStatusEffect has two phases keyed on curCnt. While curCnt is at most
 * maxCount, every choseTime it marks the nearest unmarked enemy in range with an effect. After
 * that, every shootTime it damages, pushes and applies a status to the oldest marked target. The
 * effect ends when no marked targets remain, and Destroy finishes every marker still alive.
 */
using static Enums.Pirate;
using UnityEngine;
using StatusEffect;
using System.Collections.Generic;

namespace StatusEffect
{
    [StatusEffectTypeLimit(0, false)]    
    public class ChargeShot : StatusEffect
    {
        int StatusID = 0;

        /// <summary>
        /// curCnt counts selection rounds; curTime counts time within the current round or shot
        /// interval.
        /// </summary>
        int curCnt = 0;
        float curTime = 0;

        /// <summary>
        /// Damage and push factor come from the casting skill and stay zero without one.
        /// </summary>
        float push = 0;
        int damage = 0;

        /// <summary>
        /// Marked targets in shooting order, with their marker effects kept alongside.
        /// </summary>
        List<Character> charList = new List<Character>();
        List<Effect.BaseEffect> effList = new List<Effect.BaseEffect>();


        int maxCount = 5;
        float choseTime = 1.5f;
        float shootTime = 0.5f;
        float limmitRadius = 1.0f;

        public ChargeShot()
        {

        }

        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);


            AIDisable = true;

            if (castSkill != null)
            {
                damage = castSkill.GetDamageValue(owner);
                push = castSkill.GetPush();
            }


            // Times and radius are in tenths, e.g. values[1] = 15 gives 1.5 between picks and
            // values[3] = 30 gives a radius of 3.0.
            maxCount = values[0];
            choseTime = (float)values[1] * 0.1f;
            shootTime = (float)values[2] * 0.1f;
            limmitRadius = (float)values[3] * 0.1f;


            StatusID = values[9];

            Metadata.StatusEffect status = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
            if (status != null)
            {
                ResourceManagerNew.Instance.Load(status);
            }
        }

        public override void UpdateStatusEffect()
        {
            base.UpdateStatusEffect();
            // Fixed step per update, so a choseTime of 1.5 takes 38 updates to pass.
            curTime += 0.04f;
            if (curCnt <= maxCount)
            {
                if (curTime > choseTime)
                {
                    curCnt++;
                    curTime = 0;

                    // With maxCount 5, picks happen at curCnt 1 to 5; reaching 6 skips the pick
                    // and the next update enters the shooting branch.
                    if (curCnt > maxCount)
                    {
                        return;
                    }

                    // Starting at the radius squared keeps only enemies strictly inside the radius
                    // and ends on the closest one.
                    float minDist = limmitRadius * limmitRadius;
                    Character target = null;
                    NaviSector mySector = Owner.GetCurSector();
                    if (mySector != null)
                    {
                        List<Character> chars = mySector.parentStage.charactersInNaviStage;

                        for (int i = 0; i < chars.Count; ++i)
                        {
                            Character others = chars[i];
                            if (others == null) continue;
                            if (others.GetCurTeam() == Owner.GetCurTeam()) continue;
                            // Skips allies, already-marked enemies and any with EngageDisable
                            // above zero.
                            if (charList.Contains(others)) continue;
                            if (others.EngageDisable > 0) continue;

                            Vector2 dir = others.GetWorldPos() - Owner.GetWorldPos();
                            if (dir.sqrMagnitude < minDist)
                            {
                                minDist = dir.sqrMagnitude;
                                target = others;

                            }

                        }
                    }
                    if (target != null)
                    {
                        // A target is recorded only when a marker prefab exists, so without one
                        // nothing is shot and the effect ends at the first shot interval.
                        if (this.Metadata.Effect2Prefab != null)
                        {
                            Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(
                        this.Metadata.Effect2Prefab,
                        Caster.gameObject,
                        target.gameObject,
                        this,
                        null);

                            // The marker gets one DestroyNoExistTarget set to the owner and
                            // another set to the target.
                            DestroyNoExistTarget des = effect.gameObject.AddComponent<DestroyNoExistTarget>();
                            des.SetTarget(Owner.gameObject);

                            DestroyNoExistTarget des2 = effect.gameObject.AddComponent<DestroyNoExistTarget>();
                            des2.SetTarget(target.gameObject);
                            charList.Add(target);
                            effList.Add(effect);
                        }
                    }

                }
            }
            else
            {
                // Shows the weapon on every update of the shooting phase, even between shots.
                Owner.ShowWeaponTool();
                if (curTime > shootTime)
                {
                    curTime = 0;

                    if (charList.Count > 0)
                    {
                        // A destroyed target is dropped without a shot, which uses up that
                        // interval.
                        if(charList[0] == null)
                        {
                            charList.Remove(charList[0]);
                            return;
                        }

                        Owner.ShootAni(charList[0].GetWorldPos(), charList[0].gameObject, true);
                        Owner.spineCharcter.SetSpeed(2);
                        // Push runs from owner to target, with power equal to the owner's Push
                        // times the skill's push factor.
                        Vector2 Posdir = charList[0].GetWorldPos() - Owner.GetWorldPos();
                        Character.HPEvent evt = charList[0].DecHP(Caster, damage, this);
                        evt.IsPushCalcByCharacter = true;
                        evt.IsPushCanceld = false;
                        evt.OriPushVector = Posdir;
                        evt.OriPushPower = Owner.Push * push;
                        evt.Effect = Scene.InGameScene.EffectAssetBundles.FX_Hit01;
                        evt.Process();

                        if (StatusID != 0)
                        {
                            charList[0].AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID), Owner, castSkill);
                        }

                        charList.Remove(charList[0]);
                    }
                    else
                    {
                        // Ends once all marked targets have been shot.
                        Destroy();
                    }
                }
            }



        }


        public override void Destroy()
        {
            // Markers already gone are skipped before the base cleanup.
            foreach (var self in effList)
            {
                if (self == null)
                {
                    continue;
                }
                self.Finish();
            }
            base.Destroy();
        }

    }
}
