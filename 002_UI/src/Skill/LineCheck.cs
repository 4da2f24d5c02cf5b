/*
 * Gates activation on where the owner's target stands. CheckActive passes on to the base check
 * only when a target exists, its distance lies within the Values[0]..Values[1] band, and it
 * occupies a sector neighbouring the owner's. Init also zeroes the cooldown timer.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Skill
{
    public class LineCheck : BaseSkill
    {
        public LineCheck()
        {
        }

        public override void Init(Character _Ownner, Metadata.Skill metadata)
        {
            base.Init(_Ownner, metadata);

            CooltimeTimer = 0.0f;
        }

        public override void CheckActive(Enums.Skill.ActiveType type)
        {
            if(Owner.Target == null)
            {
                return;
            }

            Vector2 pos = Owner.Target.GetWorldPos() - Owner.GetWorldPos();

            // Values are in hundredths: Values[0] = 150 needs at least 1.5 units of distance;
            // Values[1] = 0 means no upper limit.
            if (pos.magnitude < Metadata.Values[0]*0.01f)
            {
                return;
            }

            if (pos.magnitude > Metadata.Values[1]*0.01f && Metadata.Values[1] != 0)
            {
                return;
            }

            List<NaviSector> neighbors = new List<NaviSector>();
            NaviSector.GetNeighborSector(Owner.GetCurSector(), ref neighbors);

            bool NeighborCheck = false;

            for(int i = 0; i < neighbors.Count; i++)
            {
                var t = neighbors[i];
                if (Owner.Target.GetCurSector() == t)
                {
                    NeighborCheck = true;
                }
            }

            if (NeighborCheck == false)
            {
                return;
            }

            base.CheckActive(type);
        }
    }
}
