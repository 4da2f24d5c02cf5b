/*
 * On activation, drops meteor bullets in two waves. The first sends up to Values[2] meteors at
 * randomly chosen characters on the enemy ship's stage who are not on the owner's team and not
 * engage-disabled. The second sends up to Values[0] meteors at random positions from the ship's
 * SmartSpaceShipPos list. Each pick is removed so no character or position is struck twice, and a
 * wave ends early when its list runs out. Both waves share the same spawn pattern and deal
 * Values[1] percent of Attack.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Skill
{
    public class Meteor : BaseSkill
    {
        public Meteor()
        {
        }

        public override void OnActived()
        {
            base.OnActived();

            // Values[4] = 1 also triggers a two-second environment fade.
            if (Metadata.Values[4] == 1)
            {
                EnvironmentManager.Instance.SetFadeTime(2.0f);
            }

            // Only characters on the enemy ship's stage are considered, whichever team the owner
            // is on.
            List<Character> charactersInNaviStage = Scene.InGameScene.Instance.enemyShip.naviStage.charactersInNaviStage;
            List<Character> SearchedCharacterList = new List<Character>();

            //타겟 팀/ 적 검색하기
            for (int i = 0; i < charactersInNaviStage.Count; i++)
            {
                if (charactersInNaviStage[i] == null)
                {
                    continue;
                }

                if (charactersInNaviStage[i].GetCurTeam() == Owner.GetCurTeam())
                {
                    continue;
                }

                //이동집중 캐릭 제외
                if (charactersInNaviStage[i].EngageDisable > 0)
                {
                    continue;
                }
                SearchedCharacterList.Add(charactersInNaviStage[i]);
            }            

            //타겟 팀 드랍 
            for (int i = 0; i < Metadata.Values[2]; i++)
            {
                if (SearchedCharacterList.Count <= 0)
                {
                    break;
                }

                var index = Util.Random.IRange(0, SearchedCharacterList.Count - 1);

                // A null entry is skipped without being removed, so that pass uses up one of the
                // Values[2] drops.
                if (SearchedCharacterList[index] == null)
                {
                    continue;
                }

                // Without a main prefab no bullet is made and no character is removed, so the loop
                // just runs out its count.
                if (Metadata.MainTargetEffectPrefab != null)
                {
                    Effect.BaseEffect newBulletEffect = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.MainTargetEffectPrefab, gameObject, gameObject);

                    Bullet newBullet = newBulletEffect.GetComponent<Bullet>();

                    // A prefab without a Bullet component skips this pass; the character stays
                    // eligible for a later pass.
                    if (newBullet == null)
                    {
                        continue;
                    }

                    // Spawn x is shifted left by a random amount from IRange(0, 20), and each drop
                    // starts 8 units higher than the last: the third drop (i = 2) spawns at y =
                    // 36.
                    int offset = -Util.Random.IRange(0, 20);

                    Vector3 pos = Owner.GetWorldPos();
                    pos.x += offset;
                    pos.y = 20.0f + i * 8.0f;
                    pos.z = -4;

                    newBullet.transform.position = pos;

                    pos = SearchedCharacterList[index].GetWorldPos();
                    pos.y -= 1.0f;

                    newBullet.Caster = Owner;
                    newBullet.TargetPos = pos;
                    newBullet.CollisionEffect = Metadata.EffectPackPrefab;
                    newBullet.Speed = 0.65f;
                    // Values[1] = 150 with Attack 40 gives 60 damage per meteor.
                    newBullet.Dmg = Owner.Attack * Metadata.Values[1] * 0.01f;
                    newBullet.team = Owner.GetCurTeam();
                    newBullet.Init();

                    SearchedCharacterList.Remove(SearchedCharacterList[index]);
                }
            }

            //아군팀 드랍

            List<Vector2> SearchedSpinePos = Scene.InGameScene.Instance.enemyShip.SmartSpaceShipPos();

            for (int i = 0; i < Metadata.Values[0]; i++)
            {

                if (SearchedSpinePos.Count <= 0)
                {
                    break;
                }
                               
                if (Metadata.MainTargetEffectPrefab != null)
                {
                    var index = Util.Random.IRange(0, SearchedSpinePos.Count - 1);

                    Effect.BaseEffect newBulletEffect = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.MainTargetEffectPrefab, gameObject, gameObject);

                    Bullet newBullet = newBulletEffect.GetComponent<Bullet>();

                    if (newBullet == null)
                    {
                        continue;
                    }

                    int offset = -Util.Random.IRange(0, 20);

                    Vector3 pos = Owner.GetWorldPos();
                    pos.x += offset;
                    pos.y = 20.0f + i * 8.0f;
                    pos.z = -4;

                    newBullet.transform.position = pos;

                    pos = SearchedSpinePos[index];
                    pos.y -= 1.0f;

                    newBullet.Caster = Owner;
                    newBullet.TargetPos = pos;
                    newBullet.CollisionEffect = Metadata.EffectPackPrefab;
                    newBullet.Speed = 0.65f;
                    newBullet.Dmg = Owner.Attack * Metadata.Values[1] * 0.01f;
                    newBullet.team = Owner.GetCurTeam();
                    newBullet.Init();

                    // Removing the used position keeps later drops from landing on the same spot.
                    SearchedSpinePos.Remove(SearchedSpinePos[index]);
                }
            }
        }
    }
}
