using UnityEngine;
using static Enums.Pirate;

namespace StatusEffect
{
	/// <summary>
	/// Fires a single bullet from the owner's tool point once, at Init.
	/// </summary>
	public class CmdShotBullet : StatusEffect
	{
		public CmdShotBullet() : base(){ }

		#region implemented abstract members of StatusEffect

		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);
			
			
			if(caster != null && caster.Target != null)
			{

				Owner.ForcedAnimation("StayAction_Rush");
			
				Effect.BaseEffect eff = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, gameObject, gameObject);
				
				if(eff == null)
					return;
				
				Bullet bullet = eff.gameObject.GetComponent<Bullet>();
				
				if(bullet == null)
					return;
				
				Vector3 pos = (Vector3)Owner.GetWorldPos();
				pos.z = -5;
				Vector3 dir;
				
				dir = new Vector3();
			
				float z = 0;
				if(Owner.GetToolSkeletonPos("Effect_B", ref dir, ref z))
				{
					pos += dir;
				}
				
				bullet.Target = caster.Target;
				bullet.Caster = Owner;
				bullet.transform.position = pos;
				bullet.Init();
				// Damage is Values[1] percent of the owner's attack; 150 with attack 40 gives 60.
				bullet.Dmg = Owner.Attack * Metadata.Values[1] * 0.01f;
				bullet.team = Owner.GetCurTeam();
			
				if(Metadata.Values[4] == 0)
				{
					Vector3 dirVec = (Vector3)(caster.Target.GetWorldPos() - Owner.GetWorldPos());
					dirVec.Normalize();
					Quaternion shotAngle = Quaternion.Euler(0, 0, Util.Random.IRange(-20,20));
					dirVec = shotAngle * dirVec;
					bullet.Direction = dirVec * 2.0f;


					// Moves the spawn 1.2 units along the launch heading so the bullet starts
					// clear of the owner's body.
					float bulAddDist = 1.2f;

					bullet.transform.position = pos + (dirVec * bulAddDist);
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
