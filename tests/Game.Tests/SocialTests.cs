using UI;
using UI.Communication;

namespace Game.Tests
{
    // Plunder, the colosseum, the community screen and the mailbox, driven through their panels;
    // each request goes to the game server stand-in and its reply comes back through the
    // client's handlers. Where two accounts meet, the client signs in as one and a raw session
    // plays the other.
    [Collection("StandIn")]
    public class SocialTests : IDisposable
    {
        const string Account = "social-player";

        readonly int port = StandIn.FreePort();
        readonly GameServer.Server server;

        public SocialTests()
        {
            Device();
            server = new GameServer.Server(port);
            server.Start();
        }

        // A fresh client, as on another device.
        static void Device()
        {
            NetworkManager.Instance.Reset();
            StandIn.Boot("SocialTests");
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

        // The player's login, as the patch scene makes it: the account's data and guild arrive.
        UserDataManager Login(string account = Account)
        {
            Galrolio.Authentication.Idx = 0;
            StandIn.SignIn(account, port);
            Until(() => UserDataManager.Instance.OnLogin && UserDataManager.Instance.IsGuildDataReceived);
            return UserDataManager.Instance;
        }

        static void Confirm()
        {
            UIManager.Instance.GetComponentsInChildren<UIPopup>().Last().GetComponentInChildren<UI.Popup.DefualtPopupStyle>().PlayButtonEvent(0);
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

        static CommunicationPanel OpenCommunity(CommunicationPanel.Initer initer)
        {
            var panel = UIManager.Instance.Show<CommunicationPanel>();
            panel.Init(initer, null);
            return panel;
        }

        static T[] Shown<T>(Component panel) where T : Component
        {
            return panel.GetComponentsInChildren<T>().Where(c => c.name.EndsWith("(Clone)")).ToArray();
        }

        static void Press(CommunicationPanel panel, string label)
        {
            panel.GetComponentsInChildren<UI.Communication.Button>().Single(b => b.name == label).OnClick();
        }

        // ---- plunder

        [Fact]
        public void ASearchWithNoTreasureShowsTheIslandsOfThePlayersLevelAndTakingOneSailsHome()
        {
            var user = Login();
            UIManager.Instance.Show<PlunderPanel>();
            Until(() => user.PlunderFinishTime != DateTime.MinValue);
            UIManager.Instance.Get<PlunderPanel>().OnSearch();
            StandIn.Frames(2);
            var islands = UIManager.Instance.Get<PlunderMapPanel>().GetComponentsInChildren<PlunderIsland>();
            Assert.Equal(TableDataManager.GetMetadatas<Metadata.Plunder>().Cast<Metadata.Plunder>().Count(p => p.UserLv == user.UserLevel), islands.Length);

            islands[0].OnClickInformation();
            UIManager.Instance.Get<BattleInfoPanel>().OnClickStart();
            Until(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.PlunderFree);
            Assert.True(Scene.InGameScene.SceneOption.PlunderFree.EffectStart);
        }

        [Fact]
        public void WithTreasureAboardThePaidSearchListsTheOtherPlayersAndRaidingOneStartsTheBattle()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            {
                using (var earlier = new Session(port, Account))
                    earlier.Send(new Message.Module.Plunder.TakeTreasure { Id = 1 });
                Login();
                var plunder = UIManager.Instance.Show<PlunderPanel>();
                Until(() => UserDataManager.Instance.PlunderFinishTime != DateTime.MinValue);
                plunder.OnSearch();
                Assert.False(UIManager.Instance.TryGetPanel(out PlunderSearchPanel _));

                Confirm();
                Until(() => UIManager.Instance.TryGetPanel(out PlunderSearchPanel _));
                var ships = Shown<PlunderShip>(UIManager.Instance.Get<PlunderSearchPanel>());
                Assert.Equal(new[] { "Blackbeard", "Cove raider", "Gull raider" }, ships.Select(s => s.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text).First(t => t.Length > 1)));

                ships[0].GetComponentInChildren<UICoin2D>().GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
                UIManager.Instance.Get<BattleInfoPanel>().OnClickStart();
                Until(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.PlunderSearch);
                Assert.Equal(2, Scene.InGameScene.SceneOption.PlunderSearch.plunderEnemyPreset.AllCharacters.Count);
            }
        }

        // ---- colosseum

        [Fact]
        public void TheColosseumStartIsRefusedWithoutTicketsThenFightsTheOtherPlayersCrew()
        {
            using (new Session(port, "rival", "Blackbeard"))
            {
                var user = Login();
                var colosseum = UIManager.Instance.Show<ColosseumInfoPanel>();
                colosseum.Init();
                Until(() => user.ColosseumFinishTime > DateTime.Now);
                int tickets = user.Ticket;

                user.Ticket = 0;
                int popups = StandIn.Popups();
                colosseum.OnClickStart();
                Assert.Equal(popups + 1, StandIn.Popups());

                user.Ticket = tickets;
                colosseum.OnClickStart();
                Until(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.Colosseum);
                Assert.Equal(5, Scene.InGameScene.SceneOption.PVP.pvpEnemyPreset.Characters.Count);
            }
        }

        [Fact]
        public void ABoostIsRefusedWithoutHonorAndOtherwiseWaitsForTheServer()
        {
            var user = Login();
            var colosseum = UIManager.Instance.Show<ColosseumInfoPanel>();
            colosseum.Init();
            var boost = TableDataManager.GetMetadata<Metadata.Boost>(Config.Colosseum.HonorBoost1);

            user.Honor = boost.Honor - 1;
            int popups = StandIn.Popups();
            colosseum.OnClickBoostOpenButton(0);
            Assert.Equal(popups + 1, StandIn.Popups());
            Assert.False(UIManager.Instance.TryGetPanel(out NetworkPreWaitPanel _));

            user.Honor = boost.Honor;
            colosseum.OnClickBoostOpenButton(0);
            Assert.True(UIManager.Instance.TryGetPanel(out NetworkPreWaitPanel _));
            Until(() => !UIManager.Instance.TryGetPanel(out NetworkPreWaitPanel _));
        }

        // ---- community

        [Fact]
        public void CreatingAGuildMakesThePlayerTheCaptainOfItsRoster()
        {
            using (var earlier = new Session(port, Account))
                earlier.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
            var user = Login();
            var community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
            community.OnClickGuildTap(true);
            Press(community, "Create");
            var create = UIManager.Instance.Get<CreateGuildPanel>();
            create.GetComponentInChildren<UnityEngine.UI.InputField>(true).text = "Sea Dogs";
            user.GameMoney = Config.Guild.CreateGold - 1;
            int popups = StandIn.Popups();
            create.OnClickCreate();
            Assert.Equal(popups + 1, StandIn.Popups());

            user.GameMoney = Config.Guild.CreateGold;
            create.OnClickCreate();

            Until(() => Shown<PlayerInfoSlot>(community).Length == 1);
            Assert.Equal("Sea Dogs", user.GuildData.Name);
            Assert.NotEqual(0, user.GuildData.No);
            Assert.Equal(Schema.Enums.GuildGrade.Type.Captin, user.GuildMemberGrade);
            Assert.Equal(user.UserIdx, Shown<PlayerInfoSlot>(community)[0].UserData.Idx);
            Assert.False(UIManager.Instance.TryGetPanel(out CreateGuildPanel _));
        }

        // A guild the player made in an earlier session, which the rival (account 1) asked to join.
        void GuildWithApplicant(Session rival, Session earlier)
        {
            earlier.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
            earlier.Send(new Message.Module.Guild.CreateGuild { Name = "Sea Dogs", JoinLevel = 1 });
            rival.Send(new Message.Module.Guild.RequestJoin { GuildNo = 1 });
        }

        [Fact]
        public void TheCaptainAcceptsAnApplicantIntoTheRoster()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            {
                using (var earlier = new Session(port, Account))
                    GuildWithApplicant(rival, earlier);
                Login();
                var community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
                community.OnClickGuildTap(true);
                Until(() => Shown<PlayerInfoSlot>(community).Length == 1);

                Press(community, "Applicants");
                Until(() => Shown<PlayerInfoSlot>(community).Length == 1);
                var applicant = Shown<PlayerInfoSlot>(community)[0];
                Assert.Equal("Blackbeard", applicant.UserData.Name);
                int popups = StandIn.Popups();
                applicant.OnClickButton(1);
                Until(() => applicant == null);
                Assert.Equal(popups + 1, StandIn.Popups());

                Press(community, "Members");
                Assert.Equal(2, Shown<PlayerInfoSlot>(community).Length);
            }
        }

        [Fact]
        public void AJoinRequestFromAPlayerAlreadyInAGuildShowsAPopupAndTheirGuild()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            {
                rival.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
                rival.Send(new Message.Module.Guild.CreateGuild { Name = "Sea Dogs" });
                var user = Login();
                // asked before, and taken in by the captain since
                Galrolio.Network.Write(new Message.Module.Guild.RequestJoin { GuildNo = 1 }, true);
                Settle();
                rival.Send(new Message.Module.Guild.AcceptJoin { Target = user.UserIdx });
                var community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
                community.OnClickGuildTap(true);
                Until(() => Shown<GuildInfoSlot>(community).Length == 1);

                int popups = StandIn.Popups();
                Shown<GuildInfoSlot>(community)[0].OnClickButton(1);
                Until(() => StandIn.Popups() == popups + 1);
                Assert.Equal("Sea Dogs", UserDataManager.Instance.GuildData.Name);
                Until(() => Shown<PlayerInfoSlot>(community).Length == 2);
            }
        }

        [Fact]
        public void TheCaptainDropsAMemberFromTheirProfile()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            {
                using (var earlier = new Session(port, Account))
                {
                    GuildWithApplicant(rival, earlier);
                    earlier.Send(new Message.Module.Guild.AcceptJoin { Target = 1 });
                }
                Login();
                var community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
                community.OnClickGuildTap(true);
                Until(() => Shown<PlayerInfoSlot>(community).Length == 2);

                var member = Shown<PlayerInfoSlot>(community).Single(s => s.UserData.Name == "Blackbeard");
                member.OnClick();
                UIManager.Instance.Get<PlayerInfoPanel>().OnClickMemberDropButton();
                Confirm();
                Until(() => member == null);
            }
        }

        [Fact]
        public void TheCaptainRenamesTheGuildForGemsAndLeavesIt()
        {
            using (var earlier = new Session(port, Account))
            {
                earlier.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
                earlier.Send(new Message.Module.Guild.CreateGuild { Name = "Sea Dogs" });
                earlier.Send(new Message.Module.Tool.SetCash { Cash = Config.NameChange.Guild });
            }
            var user = Login();
            var community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
            community.OnClickGuildTap(true);
            Until(() => Shown<GuildInfoSlot>(community).Length == 1);
            Shown<GuildInfoSlot>(community)[0].OnClickButton(1);
            var details = UIManager.Instance.Get<GuildInfoPanel>();
            details.OnClickRename();
            Panel<RenamePopup>().GetComponentInChildren<UnityEngine.UI.InputField>().text = "Sea Wolves";
            Panel<RenamePopup>().OnClickOK();
            Confirm();
            Until(() => Texts(details).Contains("Sea Wolves") && !UIManager.Instance.TryGetPanel(out RenamePopup _));
            Assert.Equal(0, (int)user.CashMoney);

            details.OnClickLeave();
            Until(() => user.GuildData.No == 0 && community.GetComponentsInChildren<UI.Communication.Button>().Any(b => b.name == "Create"));
            Device();
            Assert.Equal(0, Login().GuildData.No);
        }

        [Fact]
        public void TheCaptainInvitesAPlayerWithoutAGuildFromTheirProfileAndTheyJoin()
        {
            new Session(port, "rival", "Blackbeard").Dispose();
            using (var earlier = new Session(port, Account))
            {
                earlier.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
                earlier.Send(new Message.Module.Guild.CreateGuild { Name = "Sea Dogs" });
            }
            {
                Login();
                var community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
                community.OnClickRankingTap(true);
                Until(() => Shown<PlayerInfoSlot>(community).Any(s => s.UserData.Name == "Blackbeard"));
                Shown<PlayerInfoSlot>(community).First(s => s.UserData.Name == "Blackbeard").OnClick();
                var profile = UIManager.Instance.Get<PlayerInfoPanel>();
                var invite = profile.GetComponentsInChildren<UnityEngine.UI.Button>().Single(b => b.name == "inviteButton");
                bool sent = false;
                community.SetMessegeCallback<Message.Module.Guild.RequestInvite>(_ => sent = true);
                invite.onClick.Invoke();
                Until(() => sent);

                Device();
                var user = Login("rival");
                community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
                community.OnClickGuildTap(true);
                Press(community, "Invitations");
                Until(() => Shown<GuildInfoSlot>(community).Any(s => s.GuildData.Name == "Sea Dogs"));
                Shown<GuildInfoSlot>(community).First(s => s.GuildData.Name == "Sea Dogs").OnClickButton(1);
                Until(() => user.GuildData.No != 0);
                Assert.Equal("Sea Dogs", user.GuildData.Name);
            }
        }

        [Fact]
        public void TheRankingsListThePlayersAndTheGuildsOfTheServer()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            {
                rival.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
                rival.Send(new Message.Module.Guild.CreateGuild { Name = "Sea Dogs" });
                Login();
                UIManager.Instance.Show<PlunderPanel>().OnClickRankButton();
                var community = UIManager.Instance.Get<CommunicationPanel>();
                Until(() => Shown<GuildInfoSlot>(community).Length == 1);
                Assert.Equal("Sea Dogs", Shown<GuildInfoSlot>(community)[0].GuildData.Name);

                community.OnClickWantedPointTap(true);
                Until(() => Shown<PlayerInfoSlot>(community).Length == 3);
                Assert.Contains(Shown<PlayerInfoSlot>(community), s => s.UserData.Name == "Blackbeard");
            }
        }

        [Fact]
        public void WithoutInstagramTheFriendTabListsNoOne()
        {
            Login();
            var community = OpenCommunity(CommunicationPanel.Initer.Colosseum);
            Instagram.InstagramAPI.Instance.AccessToken = string.Empty;
            community.OnClickFriendTap(true);
            Assert.DoesNotContain(Shown<State>(community), s => s.isActiveAndEnabled);
        }

        // ---- two accounts meeting

        static PlunderPanel Plunder()
        {
            var plunder = UIManager.Instance.Show<PlunderPanel>();
            Until(() => UserDataManager.Instance.PlunderFinishTime != DateTime.MinValue);
            return plunder;
        }

        // ---- plunder

        [Fact]
        public void AWonRaidMovesTheRaidedTreasureAndTheRaidedAccountSeesIt()
        {
            using (var rival = new Session(port, "rival", "Blackbeard"))
            using (var earlier = new Session(port, Account))
            {
                rival.Send(new Message.Module.Plunder.TakeTreasure { Id = 2 });
                earlier.Send(new Message.Module.Plunder.TakeTreasure { Id = 1 });
            }
            {
                var user = Login();
                Plunder().OnSearch();
                Confirm();
                Until(() => UIManager.Instance.TryGetPanel(out PlunderSearchPanel _));
                var ship = UIManager.Instance.Get<PlunderSearchPanel>().GetComponentsInChildren<PlunderShip>().First(s => s.name.EndsWith("(Clone)"));
                ship.GetComponentInChildren<UICoin2D>().GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
                UIManager.Instance.Get<BattleInfoPanel>().OnClickStart();
                Until(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.PlunderSearch);

                var scene = new GameObject("InGameScene").AddComponent<Scene.InGameScene>();
                scene.CurMode = Enums.Ingame.GameMode.PlunderSearch;
                UIManager.Instance.Show<ClearPanel>().OnClickOk();
                Until(() => user.PlunderMailDatas.Count == 1);
                Until(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.PlunderFree);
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

        // ---- friends

        [Fact]
        public void AnAccountLinkedOnAFollowedDeviceIsListedAsAFriend()
        {
            using (var rival = new Session(port, "rival"))
            {
                rival.Send(new Message.Module.Synchronize.LinkAccount { Id = Instagram.InstagramAPI.UserIdOf("rival-phone"), Platform = Schema.Enums.Platform.Type.Instagram }, false);
                rival.Send(new Message.Module.Play.TutorialNickName { Name = "Blackbeard" });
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
                    // the follows fetched again: a friend already listed gets no second row
                    Data.User friend = Shown<PlayerInfoSlot>(community).Single().UserData;
                    var again = new Message.Module.Social.FriendList();
                    again.Infos.Add(new Message.Module.Social.FriendList.Info { Idx = friend.Idx, Name = friend.Name, Level = friend.Level });
                    AuthenticationManager.Instance.OnResponseFriendList(again);
                    Assert.Single(Shown<PlayerInfoSlot>(community));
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
            {
                using (var earlier = new Session(port, Account))
                {
                    rival.Send(new Message.Module.Tool.SetGold { Gold = Config.Guild.CreateGold });
                    rival.Send(new Message.Module.Guild.CreateGuild { Name = "Sea Dogs" });
                    earlier.Send(new Message.Module.Guild.RequestJoin { GuildNo = 1 });
                    rival.Send(new Message.Module.Guild.AcceptJoin { Target = 2 });
                }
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
