using System.IO;
using System.Threading;

namespace Game.Tests
{
    // The end of a battle (the clear and its reward) and the cannon, reached from the harbour as
    // the Player reaches them, against the game server stand-in.
    [Collection("StandIn")]
    public class BattleEndTests
    {
        static void Until(Func<bool> done, int frames)
        {
            for (int i = 0; i < frames && !done(); i++)
            {
                Runtime.Frame();
                Thread.Sleep(2);
            }
            Assert.True(done());
        }

        // The harbour, signed in to a server stand-in on a free port.
        static void WithHarbour(Action job)
        {
            int port = FreePort();
            var server = new GameServer.Server(port);
            server.Start();
            try
            {
                Boot("BattleEndTests");
                Time.fixedDeltaTime = 0.04f;
                NetworkManager.Instance.Reset();
                NetworkManager.networkIP = "127.0.0.1";
                NetworkManager.port = port;
                UnityEngine.Object.DontDestroyOnLoad(Runtime.CreateObject("Root", Runtime.FindType("Root")));
                Runtime.LoadScene("TitleScene");
                // the download consent shows once the patch scene asks (once per persistent folder)
                Until(() => Find("Download") != null || Find("AgreeToggle") != null || UIManager.Instance.TryGetPanel(out UI.InPortPanel _), 900);
                if (Find("Download") != null)
                    Click("Download");
                Until(() => Find("AgreeToggle") != null || UIManager.Instance.TryGetPanel(out UI.InPortPanel _), 600);
                if (Find("AgreeToggle") != null)
                {
                    Click("AgreeToggle");
                    Click("buttonImage");
                }
                Until(() => Scene.PortScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.InPortPanel _), 600);
                job();
            }
            finally
            {
                NetworkManager.Instance.Reset();
                NetworkManager.networkIP = string.Empty;
                server.Stop();
            }
        }

        static GameObject Find(string name) =>
            Runtime.Objects.Where(go => (go.name == name || Runtime.PathOf(go).EndsWith("/" + name)) && go.activeInHierarchy)
                .OrderBy(go => go.GetComponent<UnityEngine.EventSystems.IPointerClickHandler>() == null).FirstOrDefault();

        static void Click(string name)
        {
            GameObject target = Find(name);
            Assert.True(target != null, "no " + name);
            UnityEngine.EventSystems.EventSystem.StandInClick(target);
            Runtime.Frame();
        }

        static void Press()
        {
            do
                Runtime.Frame();
            while (Input.StandInBusy);
        }

        // Harbour -> world map -> the region's enemy ship -> its battle.
        static Scene.InGameScene StartRegionBattle()
        {
            Click("WorldMap");
            Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 0, 600);
            Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(UnityEngine.Object.FindObjectsOfType<WorldmapShip>()[0].transform.position));
            Press();
            Click("Start");
            Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete, 600);
            Frames(30);
            return Scene.InGameScene.Instance;
        }

        [Fact]
        public void AWonRegionBattleSendsItsClearAndTheClearPanelShowsTheRewardAndTheCrewAndTheMapMarksTheRegion()
        {
            WithHarbour(() =>
            {
                // the whole crew aboard (the map tool's auto boarding)
                Click("MapTool");
                Until(() => Scene.MapToolScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.MaptoolMainPanel _), 600);
                Click("Crew");
                Click("AutoBoarding");
                Click("MapToolCharacterListPanel(Clone)/Back");
                Click("MaptoolMainPanel(Clone)/Back");
                Until(() => UIManager.Instance.TryGetPanel(out UI.InPortPanel _), 600);
                int gold = UserDataManager.Instance.GameMoney;
                var battle = StartRegionBattle();
                // the crew fired in point mode, a pirate at a time, until the enemy is beaten
                if (ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Normal)
                    Click("CannonMode");
                for (int i = 0; i < 5 && battle.GetState() == Scene.InGameScene.GameState.Battle; i++)
                {
                    Until(() => battle.GetState() != Scene.InGameScene.GameState.Battle || (Find("DeckCoinSlot" + i) != null && !battle.myShip.CharacterCannon.onFireChar), 3000);
                    if (battle.GetState() != Scene.InGameScene.GameState.Battle)
                        break;
                    Click("DeckCoinSlot" + i);
                    Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(battle.enemyShip.GetPos() + new Vector2(0, 0.5f)));
                    Press();
                }
                Until(() => battle.GetState() != Scene.InGameScene.GameState.Battle, 6000);
                Assert.Equal(Scene.InGameScene.GameState.End, battle.GetState());

                // the reward of the RegionEnemy row: 100 gold, and 40 experience to each pirate of the
                // crew the server knows (the login's two); the clear panel shows the whole crew
                var clear = Panel<UI.ClearPanel>();
                Until(() => clear.GetComponentsInChildren<UI.Clear.ClearPanelCharacterSlot>().Length > 0, 300);
                Assert.Equal("100", Find("goldText").GetComponent<UnityEngine.UI.Text>().text);
                Assert.Equal(gold + 100, (int)UserDataManager.Instance.GameMoney);
                Assert.Equal(5, clear.GetComponentsInChildren<UI.Clear.ClearPanelCharacterSlot>().Length);
                Assert.Equal(new[] { 40, 40, 0, 0, 0 }, UserDataManager.Instance.ShipDeployData.AllCharacters.Select(pirate => UserDataManager.Instance.GetCharacterData(pirate.UID).SchemaData.Exp));

                // back on the world map the beaten ship is crossed out and opens no battle
                Click("Ok");
                Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 0, 600);
                Assert.True(UnityEngine.Object.FindObjectsOfType<WorldmapShip>()[0].GetIsClear());
                Assert.NotNull(Find("WorldMapShip(Clone)/IconX"));
            });
        }

        [Fact]
        public void ALongDragKeepsTheCannonsPowerAtItsMaximum()
        {
            WithHarbour(() =>
            {
                var battle = StartRegionBattle();
                var cannon = battle.myShip.CharacterCannon;
                // the drag cannon (the point mode, kept from an earlier run, is switched back)
                if (ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Point)
                    Click("CannonMode");
                Click("DeckCoinSlot0");
                Frames(90);
                // the battle starts on the firing line: the cannon is on screen
                Vector3 at = CameraManager.GetMainCamera().WorldToScreenPoint(cannon.transform.position);
                Assert.InRange(at.x, 0, Screen.width);
                Assert.InRange(at.y, 0, Screen.height);

                // pulled back far past the full pull (0.3 of the screen's height): the charge glows
                float most = 0;
                Input.StandInDrag(at, at + new Vector3(-250, -250, 0), 20);
                for (int i = 0; i < 20; i++)
                {
                    Runtime.Frame();
                    most = Mathf.Max(most, cannon.Power);
                    Assert.True(cannon.Power <= cannon.GetPower(), cannon.Power + " over " + cannon.GetPower());
                }
                Press();
                Assert.True(!cannon.IsLoaded, "most " + most + " at " + at + " max " + cannon.GetPower() + " " + UserDataManager.Instance.GunpowderCost);
                Assert.True(most > 8, "never aimed: " + most + " at " + at);
                Assert.False(cannon.IsLoaded);
            });
        }
    }
}
