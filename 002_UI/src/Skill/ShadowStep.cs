/*
 * Teleports the owner next to its target when the target is within a set distance band and there
 * is navigation ground under the landing spot. CheckActive picks the landing point and stores it
 * in skillPos. It only calls base.CheckActive after the checks pass. OnActived then moves the
 * owner to that stored point and spawns the target effect on this skill's object.
 */
using UnityEngine;
using System.Collections.Generic;
using Enums;

namespace Skill
{
    // ---------------------------------------------------------------------------
    // ShadowStep
    // 특정 조건에서 스킬을 발동 시킨다.
    // ---------------------------------------------------------------------------

    public class ShadowStep : BaseSkill
    {
        Vector2 skillPos = Vector2.zero;
        public ShadowStep() : base()
        {
        }
        public override void Init(Character _Ownner, Metadata.Skill metadata)
        {
            base.Init(_Ownner, metadata);
            // The cooldown timer starts at zero, so the skill can trigger as soon as the
            // conditions hold.
            this.CooltimeTimer = 0.0f;
        }

        public override void CheckActive(Enums.Skill.ActiveType type)
        {
            if(null == Owner.Target)
            {
                return;
            }

            Vector2 size = Owner.Target.GetWorldPos() - Owner.GetWorldPos();
            // The distance to the target must lie between Values[0] and Values[1], inclusive. If
            // either bound is broken, the method returns without activating.
            if(size.magnitude < Metadata.Values[0])
            {
                return;
            }

            if(size.magnitude > Metadata.Values[1])
            {
                return;
            }
            bool isHit = false;

            Vector2 crossP;
            crossP = new Vector2();
            NaviSector singleSector = (NaviSector)Owner.Target.GetCurSector();
            List<NaviSector> neighborSector = new List<NaviSector>();

            NaviSector.GetNeighborSector(singleSector, ref neighborSector);

            Vector2 stepPos = Owner.Target.GetPos();
            // The landing point is jittered sideways around the target and raised by 0.8.
            stepPos.x += Util.Random.IRange(-1.0f, 1.0f);
            stepPos.y += 0.8f;//음수로 하지 말자??

            Vector2 p1 = stepPos;
            // A segment runs from the landing point 40 units straight down. It is used to probe
            // for a floor in the sectors next to the target.
            Vector2 p2 = stepPos - Vector2.up * 40f;

            for (int i = 0; i < neighborSector.Count; i++)
            {
                NaviSector sector = neighborSector[i];
                // A single intersection with any neighbouring sector is enough to allow the step.
                if(sector.IntersectPoint(p1, p2, ref crossP)) isHit = true;
            }

            if(false == isHit)
            {
                return;
            }
            // skillPos must be set before base.CheckActive, because OnActived reads it.
            skillPos = stepPos;
            base.CheckActive(type);
        }

        public override void OnActived()
        {
            base.OnActived();

            Owner.SetPos(skillPos);
            // The owner is marked as arrived, so it does not keep moving toward an old destination
            // after the teleport.
            Owner.IsArrive = true;

            
            Effect.BaseEffect be = null;
            be = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.TargetEffectPrefab, this.gameObject, this.gameObject, null, null);
            if (null != be)
            {
                be.Init(Metadata.TargetEffectPrefab.transform.position, this.gameObject, this.gameObject, this);
            }
        }
    }
}
