/*
 * Makes the owner fire a set number of volleys and then end itself. Init turns off the owner's AI.
 * It also reads the volley count, interval, radius and a follow-up status from the values array,
 * and takes damage and push from the casting skill. Each update moves a fixed-step timer forward.
 * When the timer passes the interval, one volley plays the shoot animation toward a scripted angle
 * picked by the remaining count. It then damages, pushes and applies the follow-up status to every
 * eligible enemy near the owner.
 */
using UnityEngine;
using System.Collections.Generic;
using Scene;
using static Scene.InGameScene;
using Effect;
using Skill;
using Metadata;

namespace StatusEffect
{
    [StatusEffectTypeLimit((int)Enums.StatusEffectType.MAMAMA, false)]
    public class Mamama : StatusEffect
    {
        int StatusID = 0;
        /// <summary>
        /// Grows by a fixed 0.04 per update rather than by real frame time, so the interval counts
        /// updates.
        /// </summary>
        float curTime = 0;
        float push = 0;
        int damage = 0;
        /// <summary>
        /// Volleys left; after each decrement it also indexes the angle list.
        /// </summary>
        int maxCount = 5;
        float shootTime = 0.5f;
        float limmitRadius = 1.0f;

        public Mamama() : base()
        {
        }

        public override void Init(Character owner, float duration, int[] values, Character caster, BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);
            AIDisable = true;
            if (castSkill != null)
            {
                // Read once here; with no casting skill, damage and push stay 0 and volleys still
                // play.
                damage = castSkill.GetDamageValue(owner);
                push = castSkill.GetPush();
            }
            maxCount = values[0];
            // Values are stored in tenths: values[2] = 5 gives a 0.5 interval and values[3] = 15
            // gives a 1.5 radius.
            shootTime = (float)(values[2]) * 0.1f;
            limmitRadius = (float)(values[3]) * 0.1f;

            StatusID = values[9];
            Metadata.StatusEffect meta = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
            if (meta != null)
                ResourceManagerNew.Instance.Load(meta);
        }

        public override void UpdateStatusEffect()
        {
            base.UpdateStatusEffect();
            curTime += 0.04f;

            Owner.ShowWeaponTool();

            // With shootTime 0.5, curTime is 0.48 after 12 updates, which is not above it, so a
            // volley fires on every 13th update.
            if (curTime > shootTime)
            {
                curTime = 0;
                // Decrementing before indexing means values[0] = 5 uses indices 4, 3, 2, 1, 0 in
                // that order, and values[0] must not exceed the list's 24 entries.
                maxCount--;

                Vector2 pos = Owner.GetWorldPos();

                List<float> dirList = new List<float>();
                dirList.Add(70);
                dirList.Add(-30);
                dirList.Add(145);
                dirList.Add(-170);
                dirList.Add(35);
                dirList.Add(-40);
                dirList.Add(70);
                dirList.Add(-30);
                dirList.Add(155);
                dirList.Add(-110);
                dirList.Add(25);
                dirList.Add(-40);
                dirList.Add(70);
                dirList.Add(-30);
                dirList.Add(145);
                dirList.Add(-170);
                dirList.Add(35);
                dirList.Add(-40);
                dirList.Add(70);
                dirList.Add(-30);
                dirList.Add(155);
                dirList.Add(-110);
                dirList.Add(25);
                dirList.Add(-40);
                float angle = dirList[maxCount];

                // Sine drives x and cosine drives y, so 0 degrees points up; 70 degrees puts the
                // aim point about 3.76 right and 1.37 up, always 4 units from the owner.
                pos.x += Mathf.Sin((float)angle / 180 * Mathf.PI) * 4;
                pos.y += Mathf.Cos((float)angle / 180 * Mathf.PI) * 4;

                Owner.ShootAni(pos, null, true);
                Owner.spineCharcter.SetSpeed(3);

                // The aim point only orients the animation; hits are tested by distance from the
                // owner, so they land on every side whatever the angle.
                for (int i = 0; i < CharacterManager.Instance.CharacterList.Count; i++)
                {
                    Character target = CharacterManager.Instance.CharacterList[i];
                    if (target == null) continue;
                    if (!target.gameObject.activeSelf) continue;
                    if (target.GetCurTeam() == Owner.GetCurTeam()) continue;
                    if (target.EngageDisable > 0) continue;

                    Vector2 checkDir = target.GetWorldPos() - Owner.GetWorldPos();
                    if (checkDir.magnitude < limmitRadius)
                    {
                        Vector2 pushDir = target.GetWorldPos() - Owner.GetWorldPos();
                        Character.HPEvent hpEvent = target.DecHP(Caster, damage, this);
                        hpEvent.IsPushCalcByCharacter = true;
                        hpEvent.IsPushCanceld = false;
                        // The push direction is the raw offset from the owner, with power equal to
                        // the owner's Push times the skill's push factor.
                        hpEvent.OriPushVector = pushDir;
                        hpEvent.OriPushPower = Owner.Push * push;
                        hpEvent.Effect = EffectAssetBundles.FX_Hit01;
                        hpEvent.Process();

                        // The follow-up status takes the owner as its caster, while the damage
                        // above is credited to Caster.
                        if (StatusID != 0)
                            target.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID),
                                Owner, castSkill, false);

                    }
                }

                // Runs after the hit loop, so the final volley still lands before the effect ends.
                if (maxCount <= 0)
                {
                    Destroy();
                    return;
                }

            }

        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
