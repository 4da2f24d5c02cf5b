using System.IO;
using System.Linq;

namespace Game.Tests
{
    // The battle's spells, active skills and modes, run by the engine stand-in on the shipped
    // tables and maps.
    [Collection("StandIn")]
    public class BattleModesTests
    {
        // A battle against the world map's first enemy, as PortScene starts one, in that mode.
        static Scene.InGameScene Battle(Enums.Ingame.GameMode mode)
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "BattleModesTests"), StandIn.AssetBundlesDir(), 0.04f);
            Time.fixedDeltaTime = 0.04f;
            TableDataManager.Load();
            var resources = ResourceManagerNew.Instance;
            resources.GlobalCharacter = resources.Load("prefabs.unity3d", "Character") as GameObject;
            resources.GlobalCharacter_Fly = resources.Load("prefabs.unity3d", "Character_Fly") as GameObject;
            resources.GlobalMapObjGuage = resources.Load("prefabs.unity3d", "MapOjbectGuageUI") as GameObject;
            new GameObject("GlobalSave").AddComponent<GlobalSave>();
            var user = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            user.UserLevel = 5;
            for (int uid = 1; uid <= 2; uid++)
                user.CharacterDatas.Add(uid, new Schema.Data.Character { UID = uid, Id = 100 + uid });
            user.ShipDeploySerialData = ShipMap.LoadShipMap("myship");

            Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
            Scene.InGameScene.SceneOption.RegionBattleNormal = new Scene.InGameScene.Option.RegionBattleOption();
            Scene.InGameScene.SceneOption.RegionBattleNormal.CurrentRegionEnemy = TableDataManager.GetMetadata<Metadata.RegionEnemy>(1);
            Scene.InGameScene.SceneOption.Mode = mode;
            Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.RegionEnemyIniter);
            SceneManager.Instance.LoadScene<Scene.InGameScene>(null);
            StandIn.Frames(3);
            return Scene.InGameScene.Instance;
        }

        static void Click(string name)
        {
            GameObject target = Runtime.Objects.First(go => go.name == name && go.activeInHierarchy);
            UnityEngine.EventSystems.EventSystem.StandInClick(target);
            Runtime.Frame();
        }

        static float EnemyHp(Scene.InGameScene scene) => scene.enemyShip.GetCharactersInShip().Sum(c => c.CurHp);

        [Fact]
        public void ASpellFromTheSpellDeckStrikesTheEnemyCrewForItsMana()
        {
            var scene = Battle(Enums.Ingame.GameMode.RegionBattlePVP);
            float hp = EnemyHp(scene);
            int mana = UserDataManager.Instance.SpellMana;

            // The second spell of the deck is the electric strike (cost 30).
            Click("SpellDeckCoinSlot1");
            StandIn.Frames(30);
            Assert.Equal(mana - 30, (int)UserDataManager.Instance.SpellMana);
            // Both enemies stand in its area: 60 each.
            Assert.Equal(hp - 120, EnemyHp(scene));

            // Too little mana: nothing is cast.
            UserDataManager.Instance.SpellMana = 10;
            hp = EnemyHp(scene);
            Click("SpellDeckCoinSlot1");
            StandIn.Frames(30);
            Assert.Equal(10, (int)UserDataManager.Instance.SpellMana);
            Assert.Equal(hp, EnemyHp(scene));
        }
    }
}
