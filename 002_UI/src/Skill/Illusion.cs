/*
 * Spawns Values[0] copies of the owner from its card data, after refreshing that data. Each copy
 * joins the owner's team and gets a MultiplyedStatusBuff that lowers its attack and max HP to
 * percentages of the owner's. Each copy is also pushed upward, given an AI mode, and made
 * translucent. Init preloads a status effect resource.
 */
namespace Skill
{
	public class Illusion : BaseSkill
	{
		int StatusID;
		public override void Init(Character _Ownner, Metadata.Skill metadata)
		{
			base.Init(_Ownner, metadata);

			StatusID = 50200;

			Metadata.StatusEffect effectMetadata = TableDataManager.GetMetadata<Metadata.StatusEffect>(StatusID);
			if (effectMetadata != null)
				ResourceManagerNew.Instance.Load(effectMetadata);
		}

		public override void OnActived()
		{
			base.OnActived();
			
			Data.Card OwnerCardData = Owner.Data;
			OwnerCardData.Refresh();
			
			for (int i = 0 ; i < this.Metadata.Values[0] ; i++)
			{
				Character illusion = CharacterManager.Instance.AddCharacter(OwnerCardData);
				if (illusion != null)
				{
					StatusEffect.MultiplyedStatusBuff effect = illusion.AddStatusEffect(typeof(StatusEffect.MultiplyedStatusBuff)) as StatusEffect.MultiplyedStatusBuff;
					if (effect != null)
					{
						// Example: owner attack 200 with Values[1] = 30 gives -(200 - 60) = -140,
						// the amount separating 200 from 30 percent of it.
						effect.Attack = -(Owner.Data.Attack - Owner.Data.Attack*this.Metadata.Values[1]*0.01f);
						effect.MaxHp = -(Owner.Data.Hp - Owner.Data.Hp*this.Metadata.Values[2]*0.01f);
					}
				}
				
				// A failed AddCharacter only skips that copy; the loop goes on.
				if (illusion == null)
					continue;

				UnityEngine.Vector2 pos = Owner.GetWorldPos();
				illusion.SetWorldPos(pos);
				illusion.SetCurTeam(Owner.GetCurTeam());

				// A random x between -1 and 1 with a fixed y of 5 pushes each copy upward with a
				// small sideways spread.
				UnityEngine.Vector2 pusOffset = new UnityEngine.Vector2(Util.Random.IRange(-1f, 1f), 5);
				illusion.SetPushVector(pusOffset);

				// Ally copies always search; enemy copies search only in Colosseum or Arena mode
				// and wander otherwise.
				if(Owner.GetCurTeam() == Enums.Pirate.Team.Ally)
					illusion.SetCurAi(Enums.CardMeta.AI.Search);
				else
				{
					// 싸비 콜로 or 아레나 예외처리.
					if(Scene.InGameScene.Instance != null
						&& (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Colosseum
							|| Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Arena)) {
						illusion.SetCurAi(Enums.CardMeta.AI.Search);
					}
					else
						illusion.SetCurAi(Enums.CardMeta.AI.Wander);
				}

				// Values[3] is a percentage, so 50 gives alpha 0.5.
				illusion.spineCharcter.SetAlpha(this.Metadata.Values[3]*0.01f);

				// Removing Illusion from the copy stops copies from spawning further copies.
				illusion.RemoveSkill(typeof(Illusion));
			}
		}
	}
}
