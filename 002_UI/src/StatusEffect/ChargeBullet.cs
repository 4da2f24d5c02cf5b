/*
 * Runs a two-phase charge-and-fire buff that disables the owner's AI. In the marking phase, each
 * choseTime interval picks the nearest unmarked enemy within limmitRadius and links it to the
 * caster with an effect, for maxCount intervals. In the firing phase, each shootTime interval
 * fires one bullet at the oldest mark and removes it. When no marks remain, the effect destroys
 * itself, and Destroy finishes every link effect it created.
 */
using UnityEngine;
using System.Collections.Generic;


namespace StatusEffect
{
	[StatusEffectTypeLimit((int)Enums.StatusEffect.Buff, false)]
	public class ChargeBullet : StatusEffect
	{
		int StatusID;
		/// <summary>
		/// Defaults only; Init overwrites maxCount and the three timings from values, with each
		/// timing given in tenths (15 becomes 1.5).
		/// </summary>
		int maxCount = 5;
		float choseTime = 1.5f;
		float shootTime = 0.5f;
		float limmitRadius = 1;

		/// <summary>
		/// curCnt counts marking intervals, not targets found, so an interval with no valid enemy
		/// still uses up a round.
		/// </summary>
		int curCnt;
		float curTime;

		float push;
		int damage;

		/// <summary>
		/// Marked characters in the order they were found; firing always takes index 0, so they are
		/// shot first-marked first.
		/// </summary>
		List<Character> charList = new List<Character>();
		/// <summary>
		/// The caster-to-target link effects, kept so that Destroy can finish any still alive.
		/// </summary>
		List<Effect.BaseEffect> effList = new List<Effect.BaseEffect>();
		
		public ChargeBullet():base()
		{
		}
		
		#region implemented abstract members of StatusEffect

		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init(owner, duration, values, caster, castSkill);
			AIDisable = true;

			if (castSkill != null)
			{
				damage = castSkill.GetDamageValue(owner);
				push = castSkill.GetPush();
			}

			maxCount = values[0];
			choseTime = values[1] * 0.1f;
			shootTime = values[2] * 0.1f;
			limmitRadius = values[3] * 0.1f;
			
		}

		public override void UpdateStatusEffect ()
		{
			base.UpdateStatusEffect();

			if(BaseEffect != null && !BaseEffect.CheckEffectFinish())
			{
				BaseEffect.Finish();
				BaseEffect = null;
			}

			// Each update advances the timer by a fixed 0.04, so choseTime 1.5 elapses after about
			// 38 updates.
			curTime += 0.04f;
			if(curCnt <= maxCount)
			{
				if(curTime > choseTime)
				{
					curCnt++;
					curTime = 0; 
					// With maxCount 5, intervals 1 to 5 search for targets; the sixth sets curCnt
					// to 6 and returns, and later updates take the firing branch.
					if(curCnt > maxCount)
						return;

					float lim = limmitRadius;

					Character chara = null;

					NaviSector sector = Owner.GetCurSector();

					if(sector != null)
					{
						List<Character> chars = sector.parentStage.charactersInNaviStage;

						for(int i=0; i<chars.Count; i++)
						{
							Character c = chars[i];
							if(c == null)
								continue;

							if(c.GetCurTeam() == Owner.GetCurTeam())
								continue;

							if(c.EngageDisable > 0)
								continue;

							// Skipping already marked characters keeps a target from being chosen
							// twice while others are in range.
							if(charList.Contains(c))
								continue;


							Vector2 dirVec = c.GetWorldPos() - Owner.GetWorldPos();
							
							// lim shrinks to each closer hit, so the loop ends with the nearest
							// qualifying enemy strictly inside the radius.
							if(dirVec.magnitude < lim)
							{	
								lim = dirVec.magnitude;
								chara = c;
							}
						}
					}
					
					if(chara != null && Metadata.Effect2Prefab != null)
					{	
						Effect.BaseEffect eff = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, Caster.gameObject, chara.gameObject, this, null);
						
						// The two DestroyNoExistTarget components tie the link effect's lifetime
						// to both the owner and the marked character.
						DestroyNoExistTarget des = eff.gameObject.AddComponent<DestroyNoExistTarget>();
						des.SetTarget(Owner.gameObject);

						DestroyNoExistTarget des2 = eff.gameObject.AddComponent<DestroyNoExistTarget>();
						des2.SetTarget(chara.gameObject);

						charList.Add(chara);
						effList.Add(eff);
					}
				}


			}
			else
			{
				Owner.ShowWeaponTool();
				
				if(curTime > shootTime)
				{
					curTime = 0;
					
					if(charList.Count > 0)
					{


						if(charList[0] == null)
						{
							// A null head is dropped without a shot; the timer was already reset,
							// so the next shot waits a full shootTime.
							charList.Remove(charList[0]);

							return;
						}
						else
						{
							Owner.ShootAni(charList[0].GetWorldPos(), charList[0].gameObject, false);
							Owner.spineCharcter.SetSpeed(2.0f);
							Effect.BaseEffect eff = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.EffectPrefab, gameObject, gameObject, null, null);
							Bullet bullet = eff.gameObject.GetComponent<Bullet>();


							Vector3 pos = (Vector3)Owner.GetWorldPos();
							pos.z = -5;
							Vector3 dir;

							dir = new Vector3();
			
							float z = 0;
							if(Owner.GetToolSkeletonPos("Effect_B", ref dir, ref z))
							{
								pos += dir;
							}

							bullet.Caster = Owner;
							bullet.transform.position = pos;
							bullet.Init();
							bullet.Dmg = damage;
							// A positive Metadata.Values[1] makes the bullet use the owner's team;
							// otherwise Ally owners get Enemy bullets and any other team gets Ally
							// bullets.
							if(Metadata.Values[1] > 0)
							{
								bullet.team = Owner.GetCurTeam();
								bullet.Target = Owner.Target;
							}	
							else
							{
								if(Owner.GetCurTeam() == Enums.Pirate.Team.Ally)
								{
									bullet.team = Enums.Pirate.Team.Enemy;
								}
								else
								{
									bullet.team = Enums.Pirate.Team.Ally;
								}
							}

							// Whichever branch ran above, the bullet ends up targeting the marked
							// character at the head of the list.
							bullet.Target = charList[0];
							
							if(Owner.Target != null)
							{
								if(Metadata.Values[4] == 0)
								{
									// The direction runs from the owner's target to the owner and
									// is turned by a random IRange(-20,20) degrees, then scaled by
									// 2.
									Vector3 dirVec = (Vector3)(Owner.GetWorldPos() - Owner.Target.GetWorldPos());
									dirVec.Normalize();
									Quaternion shotAngle = Quaternion.Euler(0, 0, Util.Random.IRange(-20,20));
									dirVec = shotAngle * dirVec;
									bullet.Direction = dirVec * 2.0f;
								}
								
							}
							else
							{
								// With no owner target, the unit X vector is rotated by a random
								// angle in IRange(0,360).
								Vector3 d = new Vector3(1,0,0);
								Quaternion q = Quaternion.Euler(0,0,Util.Random.IRange(0,360));
								bullet.Direction = q * d * 2.0f;
								
							}
							
							charList.Remove(charList[0]);
							
							
						}
					}
					else
					{
						// Reached only after all marks are fired or dropped, which ends the effect
						// through the override below.
						this.Destroy();
					}	
				}
			}
			
		}

		public override void Destroy ()
		{
			foreach(Effect.BaseEffect eff in effList)
			{
				if(eff == null)
				{	
					continue;
				}

				eff.Finish();
			}
			base.Destroy();
			

		}
		
		#endregion
	}
}
