using UI;
using UI.Communication;

namespace Game.Tests
{
    // Two accounts of the game server stand-in meeting through plunder, the colosseum, the
    // community screen and the mailbox; the client signs in as one, a raw session plays the other.
    [Collection("StandIn")]
    public class CommunityTests : IDisposable
    {
        const string Account = "community-player";

        readonly int port = StandIn.FreePort();
        readonly GameServer.Server server;

        public CommunityTests()
        {
            Device();
            server = new GameServer.Server(port);
            server.Start();
        }

        // A fresh client, as on another device.
        static void Device()
        {
            NetworkManager.Instance.Reset();
            StandIn.Boot("CommunityTests");
            new GameObject("Config").AddComponent<Config>().Load();
            var root = new GameObject("Root");
            root.AddComponent<GlobalSave>();
            root.AddComponent<UserDataManager>();
            root.AddComponent<AuthenticationManager>();
            Scene.InGameScene.SceneOption = null;
        }

        public void Dispose()
        {
            NetworkManager.Instance.Reset();
            server.Stop();
        }

        UserDataManager Login(string account = Account)
        {
            Galrolio.Authentication.Idx = 0;
            StandIn.SignIn(account, port);
            Until(() => UserDataManager.Instance.OnLogin && UserDataManager.Instance.IsGuildDataReceived);
            return UserDataManager.Instance;
        }

        // Frames with time for the server's replies, for a request whose refusal changes nothing.
        static void Settle()
        {
            for (int i = 0; i < 30; i++)
            {
                Frames(1);
                System.Threading.Thread.Sleep(10);
            }
        }

        static void Confirm()
        {
            PopupOnTop().GetComponentInChildren<UI.Popup.DefualtPopupStyle>().PlayButtonEvent(0);
        }

        static PlunderPanel Plunder()
        {
            var plunder = UIManager.Instance.Show<PlunderPanel>();
            Until(() => UserDataManager.Instance.PlunderFinishTime != DateTime.MinValue);
            return plunder;
        }

        // ---- plunder

        [Fact]
        public void ThePlunderSearchIsRefusedWhenShortOfItsGold()
        {
            using (var earlier = new Session(port, Account))
            {
                earlier.Send(new Message.Module.Plunder.TakeTreasure { Id = 1 });
                earlier.Send(new Message.Module.Tool.SetGold { Gold = Config.Plunder.RefreshGold - 1 });
                var user = Login();
                Plunder().OnSearch();
                Confirm();
                Settle();
                Assert.False(UIManager.Instance.TryGetPanel(out PlunderSearchPanel _));
                Assert.Equal(Config.Plunder.RefreshGold - 1, (int)user.GameMoney);
            }
        }

        [Fact]
        public void AWonRaidMovesTheRaidedTreasureAndTheRaidedAccountSeesIt()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            using (var earlier = new Session(port, Account))
            {
                rival.Send(new Message.Module.Plunder.TakeTreasure { Id = 2 });
                earlier.Send(new Message.Module.Plunder.TakeTreasure { Id = 1 });
                var user = Login();
                Plunder().OnSearch();
                Confirm();
                Until(() => UIManager.Instance.TryGetPanel(out PlunderSearchPanel _));
                var ship = UIManager.Instance.Get<PlunderSearchPanel>().GetComponentsInChildren<PlunderShip>().Single(s => s.name.EndsWith("(Clone)"));
                ship.GetComponentInChildren<UICoin2D>().GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
                UIManager.Instance.Get<BattleInfoPanel>().OnClickStart();
                Until(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.PlunderSearch);

                var scene = new GameObject("InGameScene").AddComponent<Scene.InGameScene>();
                scene.CurMode = Enums.Ingame.GameMode.PlunderSearch;
                UIManager.Instance.Show<ClearPanel>().OnClickOk();
                Until(() => user.PlunderMailDatas.Count == 1);
                UIManager.Instance.Hide<PlunderPanel>();
                Until(() => Field<int>(Plunder(), "Treasure") == 250);

                Device();
                user = Login("rival");
                Assert.Equal(Schema.Enums.Mail.Type.Defense, user.PlunderMailDatas.Values.Single().Type);
                var plunder = Plunder();
                Until(() => Field<Enums.Plunder.State>(plunder, "curState") == Enums.Plunder.State.Treasure);
                Assert.Equal(0, Field<int>(plunder, "Treasure"));
            }
        }

        // ---- colosseum

        [Fact]
        public void AColosseumWinRaisesTheScoreAndTheRank()
        {
            using (new Session(port, "rival", "Blackbeard"))
            {
                var user = Login();
                var colosseum = UIManager.Instance.Show<ColosseumInfoPanel>();
                colosseum.Init();
                Until(() => user.ColosseumPersnalInfo != null);
                colosseum.OnClickStart();
                Until(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.Colosseum);

                var scene = new GameObject("InGameScene").AddComponent<Scene.InGameScene>();
                scene.CurMode = Enums.Ingame.GameMode.Colosseum;
                UIManager.Instance.Show<ClearPanel>();
                Assert.Equal(2, user.ColosseumPersnalInfo.Rank);
                Until(() => user.ColosseumWin == 1);
                Assert.True(user.ColosseumScore > 0);
                Assert.Equal(1, user.ColosseumPersnalInfo.Rank);
            }
        }

        // ---- friends

        [Fact]
        public void AnAccountLinkedOnAFollowedDeviceIsListedAsAFriend()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            {
                rival.Send(new Message.Module.Synchronize.LinkAccount { Id = Instagram.InstagramAPI.UserIdOf("rival-phone"), Platform = Schema.Enums.Platform.Type.Instagram });
                Login();
                var instagram = Instagram.InstagramAPI.Instance;
                instagram.OnUserFollowsRetrieved += OptionPanel.OnInstagramFollow;
                Environment.SetEnvironmentVariable("STANDIN_FOLLOWS", "rival-phone");
                instagram.AccessToken = "token";
                try
                {
                    var community = UIManager.Instance.Show<CommunicationPanel>();
                    community.Init(CommunicationPanel.Initer.Colosseum, null);
                    community.OnClickFriendTap(true);
                    Until(() => community.GetComponentsInChildren<PlayerInfoSlot>().Any(s => s.name.EndsWith("(Clone)") && s.UserData.Name == "Blackbeard"));
                }
                finally
                {
                    instagram.OnUserFollowsRetrieved -= OptionPanel.OnInstagramFollow;
                    Environment.SetEnvironmentVariable("STANDIN_FOLLOWS", null);
                    instagram.AccessToken = string.Empty;
                }
            }
        }

        // ---- guild

        [Fact]
        public void AGuildChatLineReachesTheOtherMember()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            using (var earlier = new Session(port, Account))
            {
                rival.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
                rival.Send(new Message.Module.Guild.CreateGuild { Name = "Sea Dogs" });
                earlier.Send(new Message.Module.Guild.RequestJoin { GuildNo = 1 });
                rival.Send(new Message.Module.Guild.AcceptJoin { Target = 2 });
                var user = Login();
                Until(() => user.GuildData.GetMasterName() == "Blackbeard");
                var chat = UIManager.Instance.Show<ChattingPanel>();

                rival.Send(new Message.Module.Guild.Chat { Message = "Ahoy" });
                Until(() => Texts(chat).Contains("Blackbeard: Ahoy"));
            }
        }

        // ---- mail

        [Fact]
        public void OpeningAMailGrantsItsAttachmentAndItStaysGoneAfterANewLogin()
        {
            var user = Login();
            int gold = user.GameMoney;
            var mail = UIManager.Instance.Show<UI.Mail.MailPanel>();
            mail.Init();
            int attach = Assert.Single(mail.CurTap.SlotList).Value.Data.Attach;
            mail.OnClickOpen();
            Until(() => mail.CurTap.SlotList.Count == 0);
            Assert.Equal(gold + attach, (int)user.GameMoney);

            Device();
            Assert.Empty(Login().NormalMailDatas);
        }
    }
}
