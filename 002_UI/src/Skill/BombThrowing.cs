/*
 * Spawns Values[0] bomb map objects at the owner's position when the skill fires. Each bomb deals
 * the skill's damage to the team opposite the owner. A bomb is pushed toward the current target if
 * there is one, and otherwise gets a random push and speed. Init loads that bomb's resources
 * before any bomb is spawned.
 */
namespace Skill
{
	public class BombThrowing : BaseSkill
	{
		public override void Init(Character _Ownner, Metadata.Skill metadata)
		{
			base.Init(_Ownner, metadata);

			// OnActived passes this same ID to AddMapObject, so its resources are loaded here
			// first.
			int ID = 40000;
			Metadata.MapObject mapMetadata = TableDataManager.GetMetadata<Metadata.MapObject>(ID);
			ResourceManagerNew.Instance.Load(mapMetadata);
		}

		public override void CheckActive(Enums.Skill.ActiveType type)
		{
			// While the owner is in caution state, the activation check is skipped entirely.
			if (Owner.GetCautionState() == true)
				return;

			base.CheckActive(type);
		}

		public override void OnActived()
		{
			base.OnActived();
			
			for (int i = 0 ; i < this.Metadata.Values[0] ; i++)
			{
				MapObject_Bomb bomb = MapObjectManager.AddMapObject(40000) as MapObject_Bomb;
				if (bomb != null)
				{
					bomb.SetWorldPos(Owner.GetWorldPos());

					bomb.OnBomb();

					// 데미지
					bomb.SetBoomDamege(GetDamageValue());

					// An owner on neither Ally nor Enemy leaves the bomb's damage team unset.
					if (Owner.GetCurTeam() == Enums.Pirate.Team.Ally)
						bomb.SetDamegeTeam(Enums.Pirate.Team.Enemy);
					else if (Owner.GetCurTeam() == Enums.Pirate.Team.Enemy)
						bomb.SetDamegeTeam(Enums.Pirate.Team.Ally);
					
					if (ActiveInfoData.Target != null)
					{
						// Example: owner at (2,0) and target at (5,0) give offset (-3,0),
						// normalized to (-1,0), then y -1.5 and x -3, so the push is (3,1.5).
						UnityEngine.Vector2 offset = Owner.GetWorldPos() - ActiveInfoData.Target.GetWorldPos();
						offset.Normalize();
						offset.y = -1.5f;
						offset.x *= 3;
						bomb.SetPushVector(-offset);
					}
					else
					{
						UnityEngine.Vector2 offset = UnityEngine.Vector2.zero;
						// The push is the negated offset, so this negative y becomes a positive
						// vertical push, and subtracting 3 spreads x around zero.
						offset.y = -Util.Random.IRange(1, 4); // Down

						offset.x =  Util.Random.IRange(0, 6) - 3;

						bomb.SetPushVector(-offset);
						bomb.SetSpeed(Util.Random.IRange(1, 3));
					}
				}
			}
		}
	}
}
