/*
 * Teleports the owner onto walkable ground beside the caster's target and sets it to attack that
 * target.
 */
using UnityEngine;
using static Enums.Pirate;
using System.Collections.Generic;

namespace StatusEffect
{
	public class CmdShadowStep : StatusEffect
	{
		public CmdShadowStep() : base(){ }

		#region implemented abstract members of StatusEffect

		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);

			if(caster != null && caster.Target != null)
			{
				Vector2 p = new Vector2();

				NaviSector sector = caster.Target.GetCurSector();

				List<NaviSector> sectors = new List<NaviSector>();

				NaviSector.GetNeighborSector(sector, ref sectors);

				Vector2 pos = caster.Target.GetPos();
				
				// The jitter is up to one unit either side, and the 0.8 raise starts the probe
				// above the target's feet.
				pos.x += Util.Random.IRange(-1.0f, 1.0f);
				
				pos.y += 0.8f;

				Vector2 start = pos+Vector2.zero;

				// A segment from that point straight down 40 units is tested against each
				// neighbouring sector; the first hit sets the landing spot, and if none hits, the
				// owner does not move.
				Vector2 end = pos-(Vector2.up*40);

				for(int i=0; i<sectors.Count; i++)
				{
					NaviSector s = sectors[i];

					if(s.IntersectPoint(start, end, ref p))
					{
						Owner.SetPos(p);

						Owner.IsArrive = true;
						Owner.SetTarget(caster.Target);

						
						Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, Owner.gameObject, Owner.gameObject);

						break;
					}
				}
			}
		}

		public override void Destroy ()
		{
			base.Destroy();
		}
		#endregion
	}

}
