/*
 * Turns activation into a timed volley of hook bullets: OnActived arms the skill, and UpdateSkill,
 * called each tick, freezes the owner's movement, plays the configured animation and fires a hook
 * whenever the accumulated time passes a threshold. Each hook is aimed at the owner's target or in
 * a random direction, and CollisionCallback applies the target buff to the first character in the
 * hit list. After more than Values[0] shots, movement is released and the skill disarms.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Skill
{
    public class Hook : BaseSkill
    {
        bool isActive = false;
        float ActiveTime = 0.0f;
        int shootCnt = 0;

        public Hook()
        {
        }

        public override void OnActived()
        {
            base.OnActived();

            // Skills not triggered by landing stay idle for allies unless their AI is Search;
            // enemies and landing activations always arm.
            if (Metadata.Active != Enums.Skill.ActiveType.Landing)
            {
                if (Owner.GetCurTeam() == Enums.Pirate.Team.Ally && Owner.GetCurAi() != Enums.CardMeta.AI.Search)
                {
                    return;
                }
            }

            isActive = true;
            ActiveTime = 0.0f;
            shootCnt = 0;
        }

        public void CollisionCallback(Bullet MyBullet, ref List<Character> list)
        {
            if (list.Count == 0)
            {
                return;
            }

            list[0].AddStatusEffect(Metadata.TargetBuff, Owner, this, false);
        }

        public override void UpdateSkill()
        {
            base.UpdateSkill();

            if (isActive == false)
            {
                return;
            }

            if (Metadata.SpineAni.CompareTo("0") != 0)
            {
                Owner.ForcedAnimation(Metadata.SpineAni, false, 1.0f);
            }

            Owner.MoveDisable = 1;

            // Fixed 0.04 step per update rather than real elapsed time; with Values[2] = 5 the
            // threshold is 0.5, so a hook fires on the 13th tick (13 × 0.04 = 0.52).
            ActiveTime += 0.04f;

            if (ActiveTime > Metadata.Values[2] * 0.1f)
            {

                ActiveTime = 0.0f;
                Effect.BaseEffect newHookEffect = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.MainTargetEffectPrefab, gameObject, gameObject);

                Bullet newHook = newHookEffect.gameObject.GetComponent<Bullet>();

                Vector3 pos = Owner.GetWorldPos();
                pos.z = -5;

                Vector3 SpinePos = new Vector3();
                float SpineRot = 0.0f;
                // Offsets the spawn point by the Effect_B bone position when the skeleton reports
                // it; otherwise the hook starts at the owner's position.
                if (Owner.GetToolSkeletonPos("Effect_B", ref SpinePos, ref SpineRot) == true)
                {
                    pos += SpinePos;
                }

                newHook.Init();
                newHook.Caster = Owner;
                newHook.transform.position = pos;
                newHook.callbackFunc = CollisionCallback;

                DestroyNoExistTarget destroy = newHookEffect.gameObject.AddComponent<DestroyNoExistTarget>();
                destroy.SetTarget(Owner.gameObject);

                // Values[1] is a percentage of Attack; a non-positive value also puts the hook on
                // the opposing team with no target set.
                newHook.Dmg = Owner.Attack * Metadata.Values[1] * 0.01f;

                if (Metadata.Values[1] > 0)
                {
                    newHook.team = Owner.GetCurTeam();
                    newHook.Target = Owner.Target;
                }
                else if (Owner.GetCurTeam() == Enums.Pirate.Team.Ally)
                {
                    newHook.team = Enums.Pirate.Team.Enemy;
                }
                else
                {
                    newHook.team = Enums.Pirate.Team.Ally;
                }

                // When a target exists but Values[4] is nonzero, no direction is set here.
                if (Owner.Target != null)
                {
                    if (Metadata.Values[4] == 0)
                    {
                        Vector3 normaldir = Owner.Target.GetWorldPos() - Owner.GetWorldPos();
                        normaldir.Normalize();
                        newHook.Direction = normaldir * 2.0f;
                        float hookMoveOffset = 1.2f;
                        newHook.transform.position = pos + normaldir * hookMoveOffset;
                    }
                }
                else
                {
                    Vector3 dir = new Vector3(1, 0);
                    Quaternion rotate = Quaternion.Euler(0, 0, Util.Random.IRange(0, 360));
                    newHook.Direction = rotate * dir * 2.0f;
                }

                shootCnt += 1;

                // The check follows the increment, so Values[0] = 3 fires four hooks before
                // stopping.
                if (shootCnt > Metadata.Values[0])
                {
                    Owner.MoveDisable = 0;

                    isActive = false;
                    return;
                }
            }
        }
    }
}
