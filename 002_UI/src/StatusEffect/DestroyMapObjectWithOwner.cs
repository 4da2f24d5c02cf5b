/*
 * Kills every live map object whose metadata Id matches values[0] when the effect ends, including
 * when the owner dies.
 */
using UnityEngine;
using Enums;
using static Enums.Pirate;

namespace StatusEffect
{
	public class DestroyMapObjectWithOwner : StatusEffect
	{
		int mapObjId;

		public DestroyMapObjectWithOwner():base()
		{
		}
		
		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init(owner, duration, values, caster, castSkill);

			mapObjId = values[0];

		}

		public override void DoDie(Character.HPEvent hpEvent)
		{
			base.DoDie(hpEvent);
			// Owner death ends the effect at once, so the linked map objects die with it.
			Destroy();
		}
		
		public override void Destroy ()
		{
			base.Destroy();

			for(int i=0; i<MapObjectManager.Instance.mapObjList.Count ; i++)
			{
				MapObject mapObj = MapObjectManager.Instance.mapObjList[i];

				if(mapObj == null)
					continue;

				if(mapObj.Metadata == null)
					continue;

				// Objects with no metadata and objects that are already dead are skipped, so Dead
				// is only called on live matches.
				if(mapObj.IsLive == false)
					continue;

				if(mapObj.Metadata.Id != mapObjId)
					continue;

				mapObj.Dead();
			}

		}
		
		#endregion
	}
}
