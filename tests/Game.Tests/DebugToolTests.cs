using System.IO;
using System.Threading;

namespace Game.Tests
{
    // The _Debug* tools: each job starts when its inspector flag is switched on, as the developer
    // does in the editor, and runs through the game's code (and the server stand-in's cheat replies).
    [Collection("StandIn")]
    public class DebugToolTests
    {
        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Runtime.Frame();
                Thread.Sleep(10);
            }
        }

        static UserDataManager User()
        {
            StandIn.Boot("DebugToolTests");
            new GameObject("GlobalSave").AddComponent<GlobalSave>();
            return UserDataManager.Instance = new GameObject("UserDataManager").AddComponent<UserDataManager>();
        }

        // A user signed in to the server stand-in.
        static UserDataManager SignIn(int port)
        {
            var user = User();
            new GameObject("Authentication").AddComponent<AuthenticationManager>();
            StandIn.SignIn("debug-tools", port);
            Until(() => user.OnLogin);
            Assert.True(user.OnLogin);
            return user;
        }

        static void WithServer(Action<UserDataManager> job)
        {
            int port = StandIn.FreePort();
            var server = new GameServer.Server(port);
            server.Start();
            try
            {
                job(SignIn(port));
            }
            finally
            {
                NetworkManager.Instance.Reset();
                server.Stop();
            }
        }

        // A region battle loaded by _DebugLoadMap, as PortScene's crew would fight it.
        static Scene.InGameScene Battle()
        {
            var user = User();
            var resources = ResourceManagerNew.Instance;
            resources.GlobalCharacter = resources.Load("prefabs.unity3d", "Character") as GameObject;
            resources.GlobalCharacter_Fly = resources.Load("prefabs.unity3d", "Character_Fly") as GameObject;
            resources.GlobalMapObjGuage = resources.Load("prefabs.unity3d", "MapOjbectGuageUI") as GameObject;
            user.UserLevel = 5;
            user.CharacterDatas.Add(1, new Schema.Data.Character { UID = 1, Id = 101 });
            user.ShipDeploySerialData = ShipMap.LoadShipMap("myship");

            var tool = new GameObject("DebugTool").AddComponent<_DebugLoadMap>();
            tool.Enemy = _DebugLoadMap.EnemyType.Region;
            tool.Id = 1;
            tool.active = true;
            StandIn.Frames(4);
            return Scene.InGameScene.Instance;
        }

        static Character Pirate(Scene.InGameScene battle) => battle.myShip.GetCharactersInShip().First();

        [Fact]
        public void SetCurrencySendsEachCheatOnceAndTheRepliesSetTheUser()
        {
            WithServer(user =>
            {
                var tool = new GameObject("DebugTool").AddComponent<_DebugSetCurrency>();
                tool.CashValue = 11;
                tool.GoldValue = 22;
                tool.HonorValue = 33;
                tool.MagicBeerValue = 44;
                tool.RudderValue = 5;
                tool.RudderRefreshTimeFromNow = 600;
                tool.TicketValue = 6;
                tool.BlackRudderValue = 7;
                tool.Cashactive = tool.Goldactive = tool.Honoractive = tool.MagicBeeractive = true;
                tool.Rudderactive = tool.Ticketactive = tool.BlackRudderactive = true;
                Until(() => user.PlunderRudder == 7);

                Assert.Equal(11, (int)user.CashMoney);
                Assert.Equal(22, (int)user.GameMoney);
                Assert.Equal(33, (int)user.Honor);
                Assert.Equal(44, (int)user.MagicBeer);
                Assert.Equal(5, user.Rudder);
                Assert.InRange((user.RefreshRudder - DateTime.UtcNow).TotalSeconds, 590, 600);
                Assert.Equal(6, user.Ticket);
                Assert.Equal(7, user.PlunderRudder);
                Assert.False(tool.Cashactive || tool.Rudderactive || tool.BlackRudderactive);
            });
        }

        [Fact]
        public void AddCardForServerGetsThePirateTheServerCreated()
        {
            WithServer(user =>
            {
                int before = user.CharacterDatas.Count;
                var tool = new GameObject("DebugTool").AddComponent<_DebugAddCardForServer>();
                tool.ID = 102;
                tool.WeaponID = 201;
                tool.Exp = 30;
                tool.active = true;
                Until(() => user.CharacterDatas.Count > before);

                Assert.Equal(before + 1, user.CharacterDatas.Count);
                var pirate = user.CharacterDatas.Values.OrderBy(p => p.SchemaData.UID).Last().SchemaData;
                Assert.Equal(102, pirate.Id);
                Assert.Equal(201, pirate.Weapon);
                Assert.Equal(30, pirate.Exp);
                Assert.False(tool.active);
            });
        }

        [Fact]
        public void AddUserLogbookNumbersEachNewLogbookByTheCount()
        {
            var user = User();
            var tool = new GameObject("DebugTool").AddComponent<_DebugAddUserLogbook>();
            tool.id = 1000;
            tool.AddData = true;
            StandIn.Frames(1);
            tool.id = 5000;
            tool.AddData = true;
            StandIn.Frames(2);

            Assert.Equal(2, user.LogbookDatas.Count);
            Assert.Equal(5000, user.LogbookDatas[1u].SchemaData.Id);
            Assert.False(tool.AddData);
        }

        [Fact]
        public void AddCharacterPutsAFighterOfThatTeamWhereAsked()
        {
            Battle();
            int before = CharacterManager.Instance.CharacterList.Count;
            var tool = new GameObject("DebugTool").AddComponent<_DebugAddCharacter>();
            tool.tableId = 103;
            tool.Lv = 3;
            tool.Rank = 0;
            tool.pos = new Vector3(12, 8, 5);
            tool.curTeam = Enums.Pirate.Team.Enemy;
            tool.active = true;
            StandIn.Frames(1);

            Assert.Equal(before + 1, CharacterManager.Instance.CharacterList.Count);
            Character added = CharacterManager.Instance.CharacterList.Last();
            Assert.Equal(103, added.Data.metadata.Id);
            Assert.Equal(Enums.Pirate.Team.Enemy, added.GetCurTeam());
            Assert.Equal(new Vector2(12, 8), added.GetWorldPos());
            Assert.False(tool.active);
        }

        [Fact]
        public void AddSkillGivesTheTargetTheSkillOfThatRow()
        {
            Character pirate = Pirate(Battle());
            int before = pirate.skills.Count;
            var tool = new GameObject("DebugTool").AddComponent<_DebugAddSkill>();
            tool.target = pirate;
            tool.SkillID = 1;
            tool.active = true;
            StandIn.Frames(1);

            Assert.Equal(before + 1, pirate.skills.Count);
            Assert.IsType<Skill.Passive>(pirate.skills.Last());
        }

        [Fact]
        public void ARefreshOfTheCardsTakesEveryCharacterWithoutACardOutOfTheLoadedBattle()
        {
            Battle();
            Assert.Equal(4, CharacterManager.Instance.CharacterList.Count);

            // only the user's pirate of uid 1 is one of the user's cards
            UserDataManager.Instance.OnRefreshCharacterData();
            StandIn.Frames(2);
            Assert.Same(UserDataManager.Instance.CharacterDatas[1].Data, CharacterManager.Instance.CharacterList.Single().Data);
        }

        [Fact]
        public void AddStatusEffectMetaPutsTheEffectOfThatRowOnTheCharacter()
        {
            Character pirate = Pirate(Battle());
            var tool = new GameObject("DebugTool").AddComponent<_DebugAddStatusEffectMeta>();
            tool.character = pirate;
            tool.ID = 1;
            tool.active = true;
            StandIn.Frames(1);

            Assert.Single(pirate.StatusEffectList.OfType<StatusEffect.Fever>());
        }

        [Fact]
        public void AddStatusEffectTypeFindsTheEffectByItsName()
        {
            Character pirate = Pirate(Battle());
            var tool = new GameObject("DebugTool").AddComponent<_DebugAddStatusEffectType>();
            tool.character = pirate;
            tool.caster = pirate;
            tool.typeName = "BackJump";
            tool.values = new[] { 0, 30, 10 };
            tool.active = true;
            StandIn.Frames(1);

            var effect = pirate.StatusEffectList.OfType<StatusEffect.BackJump>().Single();
            Assert.Same(pirate, effect.Caster);
        }

        // The old map format, read back in the new one: the conversion writes under the project's
        // Resources/Data/Map/Sc, where the load tool finds it.
        [Fact]
        public void ShipDataConversionWritesTheOldMapThatShipDataLoadReadsBack()
        {
            string project = Path.Combine(Path.GetTempPath(), "DebugToolTests-project");
            string resources = Path.Combine(project, "Resources");
            if (Directory.Exists(project))
                Directory.Delete(project, true);
            Directory.CreateDirectory(Path.Combine(resources, "Data", "Map", "Sc"));
            using (var old = new BinaryWriter(File.Create(Path.Combine(resources, "Data", "Map", "old.bytes"))))
            {
                foreach (int i in new[] { 2, 0, 1, 101, 3, 150, -50, 1, 7, 100, 200, 2, 0, 1, 5, 300, 0, 0 })
                    old.Write(i);
            }
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "DebugToolTests"), resources, 1f / 30f);

            var convert = new GameObject("DebugTool").AddComponent<_DebugShipDataConversion>();
            convert.ShipFileName = "old";
            convert.active = true;
            StandIn.Frames(1);
            File.Delete(Path.Combine(resources, "Data", "Map", "old.bytes"));
            var load = convert.gameObject.AddComponent<_DebugShipDataLoad>();
            load.ShipFileName = "Sc/old";
            load.active = true;
            StandIn.Frames(1);

            SerialData.Ship ship = load.Schema;
            Assert.Equal(2000, ship.Id);
            Assert.Equal(101, ship.Characters.Single().tableID);
            Assert.Equal(-0.5f, ship.Characters[0].posy, 3);
            Assert.Equal(2, ship.MapObjs.Single().num);
            Assert.Empty(ship.Floors);
            Assert.Equal(3f, ship.Masts.Single().posx, 3);
            Assert.Empty(ship.Masts[0].Yards);
        }

        [Fact]
        public void DebugToolRemovesItsObjectWhenItWakes()
        {
            StandIn.Boot("DebugToolTests");
            var tools = new GameObject("DebugTools");
            var currency = new GameObject("Currency").AddComponent<_DebugSetCurrency>();
            currency.transform.SetParent(tools.transform);
            tools.AddComponent<_DebugTool>();
            StandIn.Frames(1);

            Assert.True(tools == null);
            Assert.True(currency == null);
        }

        [Fact]
        public void CameraPositionFramesBothPointsFromInFront()
        {
            StandIn.Boot("DebugToolTests");
            var tool = new GameObject("DebugTool").AddComponent<_GetCameraPosBy2Position>();
            tool.Cam = new GameObject("Cam").AddComponent<UnityEngine.Camera>();
            tool.Cam.fieldOfView = 90;
            tool.pos1 = new GameObject("Left").transform;
            tool.pos1.position = new Vector3(-4, 0, 0);
            tool.pos2 = new GameObject("Right").transform;
            tool.pos2.position = new Vector3(4, 2, 0);
            tool.active = true;
            StandIn.Frames(1);

            Assert.Equal(0f, tool.pos.x, 3);
            Assert.Equal(1f, tool.pos.y, 3);
            Assert.True(tool.pos.z < 0);
            Assert.False(tool.active);
        }
    }
}
