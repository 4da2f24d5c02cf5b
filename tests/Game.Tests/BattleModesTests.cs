/*
 * Starts whole battles through the game's own scene code on the shipped tables and maps, then
 * checks what each mode does: spell costs and damage, a rival's summed attack, the active-skill
 * button, the tutorial script and step, the coin-mode score, every region enemy, and the map's
 * spring. Every test first calls Battle, which boots the runtime again, seeds a user with two
 * pirates and the "myship" deployment, and fills the static SceneOption. It then lets the test's
 * callback change that option, loads InGameScene and runs three frames. Because SceneOption and
 * the managers' Instance values are static, xUnit's shared "StandIn" collection keeps these tests
 * from running in parallel.
 */
using System.Collections.Generic;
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
        static Scene.InGameScene Battle(Enums.Ingame.GameMode mode, Action<Scene.InGameScene.Option> option = null)
        {
            // Booting comes before anything else, because the table loads, bundle loads and
            // singletons below all depend on it; each test boots again rather than sharing a
            // runtime.
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "BattleModesTests"), StandIn.AssetBundlesDir(), 0.04f);
            Time.fixedDeltaTime = 0.04f;
            TableDataManager.Load();
            Override.Achievements.Achievement.Load(null);
            var resources = ResourceManagerNew.Instance;
            resources.GlobalCharacter = resources.Load("prefabs.unity3d", "Character") as GameObject;
            resources.GlobalCharacter_Fly = resources.Load("prefabs.unity3d", "Character_Fly") as GameObject;
            resources.GlobalMapObjGuage = resources.Load("prefabs.unity3d", "MapOjbectGuageUI") as GameObject;
            new GameObject("GlobalSave").AddComponent<GlobalSave>();
            var user = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            user.UserLevel = 5;
            // Pirate uid 1 uses table id 101 and uid 2 uses 102; later tests pick them out by uid,
            // with 1 as the deckhand and 2 as the gunner.
            for (int uid = 1; uid <= 2; uid++)
                user.CharacterDatas.Add(uid, new Schema.Data.Character { UID = uid, Id = 100 + uid });
            user.ShipDeploySerialData = ShipMap.LoadShipMap("myship");

            // A new Option is made on every call, so a callback from an earlier test cannot leak
            // into this one; the defaults are region enemy 1 through RegionEnemyIniter.
            Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
            Scene.InGameScene.SceneOption.RegionBattleNormal = new Scene.InGameScene.Option.RegionBattleOption();
            Scene.InGameScene.SceneOption.RegionBattleNormal.CurrentRegionEnemy = TableDataManager.GetMetadata<Metadata.RegionEnemy>(1);
            Scene.InGameScene.SceneOption.Mode = mode;
            Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.RegionEnemyIniter);
            // The callback runs after the defaults and before LoadScene, so it can replace the
            // initer or the enemy, or set user data the scene reads on load (the first test sets
            // UserLevel to 2 here).
            option?.Invoke(Scene.InGameScene.SceneOption);
            SceneManager.Instance.LoadScene<Scene.InGameScene>(null);
            // Three frames let the scene start up before its Instance is handed back.
            StandIn.Frames(3);
            return Scene.InGameScene.Instance;
        }

        static void Click(string name)
        {
            // First throws InvalidOperationException when no active object has that name, so a
            // missing button fails the test at this point; inactive objects of the same name are
            // skipped.
            GameObject target = Runtime.Objects.First(go => go.name == name && go.activeInHierarchy);
            UnityEngine.EventSystems.EventSystem.StandInClick(target);
            // One frame after the click lets the handler's effects run before the caller checks
            // them.
            Runtime.Frame();
        }

        /// <summary>
        /// Damage is measured as the drop in this sum of the enemy crew's current HP.
        /// </summary>
        static float EnemyHp(Scene.InGameScene scene) => scene.enemyShip.GetCharactersInShip().Sum(c => c.CurHp);

        [Fact]
        public void ASpellFromTheSpellDeckStrikesTheEnemyCrewForItsMana()
        {
            var scene = Battle(Enums.Ingame.GameMode.RegionBattlePVP, option => UserDataManager.Instance.UserLevel = 2);
            float hp = EnemyHp(scene);
            int mana = UserDataManager.Instance.SpellMana;

            // The second spell of the deck is the electric strike (cost 30).
            Click("SpellDeckCoinSlot1");
            StandIn.Frames(30);
            // The spell's cost of 30 has to leave the mana after the 30 frames the cast is given.
            Assert.Equal(mana - 30, (int)UserDataManager.Instance.SpellMana);
            // Both enemies stand in its area: 60 and 10 a level of the player's, 80 each.
            Assert.Equal(hp - 160, EnemyHp(scene));

            // Too little mana: nothing is cast.
            UserDataManager.Instance.SpellMana = 10;
            // The baseline is read again because the first cast has already lowered it.
            hp = EnemyHp(scene);
            Click("SpellDeckCoinSlot1");
            StandIn.Frames(30);
            Assert.Equal(10, (int)UserDataManager.Instance.SpellMana);
            Assert.Equal(hp, EnemyHp(scene));

            // The gunpowder spell (the fourth, cost 20) grants its 100 on each cast, also the sixth,
            // whose effect is the first one back from the pool of five.
            for (int cast = 0; cast < 6; cast++)
            {
                // Each cast starts from exactly the spell's cost of 20 and a GunpowderCost of 0,
                // so the check below sees only what this one cast granted, not a running total.
                UserDataManager.Instance.SpellMana = 20;
                UserDataManager.Instance.GunpowderCost = 0;
                Click("SpellDeckCoinSlot3");
                StandIn.Frames(30);
                Assert.Equal(100, (int)UserDataManager.Instance.GunpowderCost);
            }
        }
    
        [Fact]
        public void ARivalsPirateFightsWithTheAttackTheBattlePanelSumsForIt()
        {
            // the rival's lancer, level 3, ranked up once, awakened, its cutlass equipped
            var preset = new Schema.Data.Preset { Id = 1 };
            // AllCharacters holds the pirate's full record, with rank, awakening and weapon;
            // Characters places uid 7 on the rival's ship.
            preset.AllCharacters.Add(new Schema.Data.Character { UID = 7, Id = 103, Exp = Data.Card.GetMinExpByLevel(3), Rank = 1, Awake = 1, Weapon = 201, WeaponLv = 1 });
            preset.Characters.Add(new Schema.Data.Preset.ShipChracter { uid = 7, tableID = 103, lv = 3 });
            var scene = Battle(Enums.Ingame.GameMode.RegionBattlePVP, option =>
            {
                // PVPSchemaIniter replaces the default initer, so the enemy ship is built from
                // this preset rather than from region enemy 1.
                option.IniterType = typeof(Scene.InGameScene.PVPSchemaIniter);
                option.PVP = new Scene.InGameScene.Option.PVPOption { pvpEnemyPreset = preset };
            });
            float atk = 0, def = 0;
            // The battle panel's sum over the preset is the expected attack, and it is filled
            // through the ref arguments.
            ShipMap.GetAtkDefSumNTopCharacterShip(preset, ref atk, ref def);

            // Single fails unless the preset produced exactly one enemy.
            Character lancer = scene.enemyShip.GetCharactersInShip().Single();
            Assert.Equal(atk, lancer.Attack);
            // The bare card built for table row 103 must differ from the sum; otherwise the
            // equality above could pass on base stats alone, even if rank, awakening and weapon
            // were ignored.
            Assert.NotEqual(Data.Card.GenerateDataWithSchemaData(103, 3, 0).Attack, atk);
        }

        [Fact]
        public void AFiredPirateWithAnActiveSkillShowsItsButtonAndThePressRunsTheSkill()
        {
            var scene = Battle(Enums.Ingame.GameMode.RegionBattleNormal);
            // The deckhand (uid 1) carries the meteor, pressed while it flies; the gunner none.
            Character gunner = scene.myShip.GetCharactersInShip().Single(c => c.GetUID() == 2);
            Character deckhand = scene.myShip.GetCharactersInShip().Single(c => c.GetUID() == 1);
            CharacterCannon cannon = scene.myShip.CharacterCannon;
            // The aim point is 3 units above the enemy ship's position.
            Vector2 aim = scene.enemyShip.GetPos() + Vector2.up * 3f;

            cannon.MsgLoadCharacter(gunner);
            cannon.SetTargetPos(aim);
            cannon.MsgFireCharacter();
            StandIn.Frames(2);
            Assert.True(gunner.GetIsFiring());
            // The gunner has no active skill, so no button may open while it flies.
            Assert.False(UIManager.Instance.TryGetPanel(out UI.SkillActiveButton _));
            // Up to 250 frames let the gunner land, so the cannon is free for the deckhand; the
            // loop stops early once it lands.
            for (int i = 0; i < 250 && gunner.GetIsFiring(); i++)
                Runtime.Frame();

            cannon.MsgLoadCharacter(deckhand);
            cannon.SetTargetPos(aim);
            cannon.MsgFireCharacter();
            StandIn.Frames(2);
            // The button opens only for the pirate in flight, and its Owner must be that same
            // deckhand.
            Assert.True(UIManager.Instance.TryGetPanel(out UI.SkillActiveButton button));
            Assert.Same(deckhand, button.Owner);

            Click("SkillButton");
            // Pressing the button closes it within the one frame that Click runs.
            Assert.False(UIManager.Instance.TryGetPanel(out UI.SkillActiveButton _));
            // A meteor of three times the deckhand's attack bursts for 30 at once, more than the
            // crews' blows in one frame.
            float biggest = 0;
            // The largest single-frame HP drop over 150 frames is tracked instead of the total,
            // because the crews' ongoing blows also add to the total and only a one-frame burst
            // picks out the meteor.
            for (int i = 0; i < 150; i++)
            {
                float before = EnemyHp(scene);
                Runtime.Frame();
                biggest = Math.Max(biggest, before - EnemyHp(scene));
            }
            Assert.True(biggest >= 30, "the meteors hurt nobody: " + biggest);
        }
    
        [Fact]
        public void TheTutorialBattleSailsAgainstItsLogbookShipRunsItsScriptAndAWinIsTheNextStep()
        {
            // As PatchScene starts it for an account at step 0.
            var scene = Battle(Enums.Ingame.GameMode.Tutorial, option =>
            {
                // Logbook 5000 is opened through LogbookOpenIniter, so the enemy ship comes from
                // that logbook.
                Data.Logbook logbook = Data.Logbook.GenerateDataWithSchemaData(5000);
                option.IniterType = typeof(Scene.InGameScene.LogbookOpenIniter);
                option.LogbookOpen = new Scene.InGameScene.Option.LogbookOpenOption { CurLogbookData = logbook };
            });
            // The step is still 0 during the battle; only the win below moves it on.
            Assert.Equal(0, UserDataManager.Instance.TutorialStep);
            Assert.NotEmpty(scene.enemyShip.GetCharactersInShip());
            Assert.True(StageEventManager.Instance.IsRunning);
            // Each line of its script shows in the talk panel: a tap completes it, the next closes it.
            StandIn.Frames(1);
            // The tap at (640, 360) completes the first script line, so its full text can be read
            // afterwards.
            Input.StandInTap(new Vector2(640, 360));
            StandIn.Frames(1);
            Assert.Equal("Ahoy! An enemy ship blocks the way.", MapAndBattleTests.Find("CharacterTalkPanel(Clone)/DialogText").GetComponent<UnityEngine.UI.Text>().text);
            StartTests.PassScript();

            // A hit of 1000 from no attacker is enough to sink each enemy; Process applies the
            // damage.
            foreach (Character enemy in scene.enemyShip.GetCharactersInShip())
                enemy.DecHP((MapObject)null, 1000).Process();
            StandIn.Frames(5);
            Assert.Equal(Scene.InGameScene.GameState.End, scene.GetState());
            // Winning advances the tutorial from step 0 to step 1.
            Assert.Equal(1, UserDataManager.Instance.TutorialStep);
            // Its script has run: a later tutorial battle does not run it again.
            UserDataManager.Instance.RunPopStageEvent("Tutorial_Battle");
            Assert.False(StageEventManager.Instance.IsRunning);
        }
    
        [Fact]
        public void ACoinShipsBattleCountsTheEnemiesSunkOnItsCoinPanel()
        {
            var scene = Battle(Enums.Ingame.GameMode.RegionBattleNormal, option =>
                option.RegionBattleNormal.CurrentRegionEnemy = TableDataManager.GetMetadata<Metadata.RegionEnemy>(2));
            Assert.True(UIManager.Instance.TryGetPanel(out UI.CoinModePanel panel));
            Assert.Equal(0, GlobalSave.Instance.GetCoinModeScore());

            List<Character> enemies = scene.enemyShip.GetCharactersInShip();
            // Enemies are sunk one at a time, so the score and the panel's text can be checked
            // after each one.
            enemies[0].DecHP((MapObject)null, 1000).Process();
            StandIn.Frames(25);
            Assert.Equal(1, GlobalSave.Instance.GetCoinModeScore());
            Assert.Contains("1", StandIn.Texts(panel));

            enemies[1].DecHP((MapObject)null, 1000).Process();
            StandIn.Frames(25);
            Assert.Equal(Scene.InGameScene.GameState.End, scene.GetState());
            Assert.Equal(2, GlobalSave.Instance.GetCoinModeScore());
            // After the second sinking the battle ends and the panel closes.
            Assert.False(UIManager.Instance.TryGetPanel(out UI.CoinModePanel _));
        }

        [Fact]
        public void EveryRegionEnemyOfTheTablesIsFoughtAgainstTheCrewOfItsOwnMap()
        {
            // The runtime is booted first because the tables must be loaded before they can be
            // listed.
            StandIn.Boot("BattleModesTests");
            // ToList fixes the ids before the loop, since each Battle call below boots again and
            // reloads the tables while this list is still in use.
            foreach (int id in TableDataManager.GetMetadatas<Metadata.RegionEnemy>().Cast<Metadata.RegionEnemy>().Select(enemy => enemy.Id).ToList())
            {
                var scene = Battle(Enums.Ingame.GameMode.RegionBattleNormal, option =>
                    option.RegionBattleNormal.CurrentRegionEnemy = TableDataManager.GetMetadata<Metadata.RegionEnemy>(id));
                StandIn.Frames(25);
                Assert.NotEmpty(scene.enemyShip.GetCharactersInShip());
                // After 25 frames each enemy's battle must still be running, with a crew on board.
                Assert.Equal(Scene.InGameScene.GameState.Battle, scene.GetState());
            }
        }

    
        [Fact]
        public void APirateDraggedOntoTheRegionMapsSpringIsThrownUpAgain()
        {
            var scene = Battle(Enums.Ingame.GameMode.RegionBattleNormal);
            // The map must hold exactly one spring.
            MapObject spring = MapObjectManager.Instance.mapObjList.Single(o => o is MapObject_Jump);
            // GetType is compared exactly, so this counts plain MapObjects and not subclasses such
            // as the spring.
            Assert.Single(MapObjectManager.Instance.mapObjList, o => o.GetType() == typeof(MapObject));
            Character pirate = scene.myShip.GetCharactersInShip()[0];
            CharacterCannon cannon = scene.myShip.CharacterCannon;

            // A drag fires by power and angle (a tap's aimed shot flies over the traps): the arc
            // that comes down on the spring.
            Util.Math.FireInfo arc = Util.Math.GetFireInfoFromTowPos(cannon.transform.position, spring.GetWorldPos());
            cannon.MsgLoadCharacter(pirate);
            cannon.MsgFireCharacter((int)(arc.PowerMag * 100), (int)(arc.Angle * 100), 0, 0);
            bool thrown = false;
            // The loop stops on the first frame the pirate uses the spring, or after 200 frames.
            for (int i = 0; i < 200 && !thrown; i++)
            {
                Runtime.Frame();
                thrown = pirate.IsUseSpring;
            }
            Assert.True(thrown);
        }
    }
}
