/*
 * On activation, acts only when the owner stands in a yard sector that is not a cabin. It then
 * removes every neighbouring sector from the owning stage and destroys that sector's yard object.
 * If the owner has no current sector, or stands in a cabin or a non-yard sector, the skill does
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Skill
{
    public class DestroyYard : BaseSkill
    {
        public DestroyYard()
        {
        }

        public override void OnActived()
        {
            base.OnActived();

            var curSector = Owner.GetCurSector();

            if(curSector == null)
            {
                return;
            }

            if (curSector.IsCabin() == true)
            {
                return;
            }

            if (curSector.IsYard() == false)
            {
                return;
            }

            List<NaviSector> neighbors = new List<NaviSector>();
            NaviSector.GetNeighborSector(curSector, ref neighbors);

            var stage = curSector.parentStage;
            for(int i = 0; i < neighbors.Count; i++)
            {
                var t = neighbors[i];

                stage.RemoveSector(t);
                t.DestroyMyYardObject();
            }
        }
    }
}
