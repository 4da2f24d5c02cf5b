/*
 * On activation, creates a new character from the activation target's data and places it beside
 * the owner, half a unit up and randomly offset up to 2.5 units sideways. The new character joins
 * the owner's team, gets Search AI if allied or Wander otherwise, and has its HP set to Values[0]
 * percent of its max (30 with 200 max gives 60).
 */
using UnityEngine;

namespace Skill
{
    public class Resurrection : BaseSkill
    {
        public Resurrection()
        {
        }

        public override void OnActived()
        {
            base.OnActived();

            //Target은 이전에 검색됬기 떄문에 바로 확인한다.
            Character target = CharacterManager.Instance.AddCharacter(ActiveInfoData.Target.Data);

            Vector2 ownerPos = Owner.GetWorldPos();
            ownerPos.y += 0.5f;
            ownerPos.x += Util.Random.IRange(-2.5f, 2.5f);

            target.SetWorldPos(ownerPos);
            target.SetCurTeam(Owner.GetCurTeam());
            if (target.GetCurTeam() == Enums.Pirate.Team.Ally)
            {
                target.SetCurAi(Enums.CardMeta.AI.Search);
            }
            else
            {
                target.SetCurAi(Enums.CardMeta.AI.Wander);
            }
            target.SetHP(target.MaxHp * Metadata.Values[0] * 0.01f);
        }
    }
}
