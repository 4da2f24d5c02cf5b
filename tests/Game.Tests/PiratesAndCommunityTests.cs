/*
 * Drives the crew, community and mail screens through their click handlers on panels made by
 * UIManager, filling or clearing prefab fields by reflection. Boot loads Config and installs a
 * UserDataManager with level 10 and 5000 gold. Each test then adds pirates, guilds or mail and
 * checks the message sent through a Wire, UIManager's panels, or the user's data.
 */
using System.Reflection;
using UI.Communication;
using UI.PiratesManage;

namespace Game.Tests
{
    // The crew screen, the community screen and the mailbox, driven through their click handlers.
    [Collection("StandIn")]
    public class PiratesAndCommunityTests
    {
        // A serialized field the prefab would have filled.
        static void SetField(object target, string name, object value)
        {
            // GetField returns null for an unknown name, so a misspelt field name fails here with
            // a NullReferenceException.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        // A widget whose prefab has none of its optional parts (the code checks each for null).
        static void Bare(Component widget)
        {
            // DeclaredOnly limits this to the widget's own class, so inherited references stay
            // set; every UnityEngine.Object field of that class becomes null.
            foreach (var field in widget.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
                    field.SetValue(widget, null);
        }

        static UserDataManager Boot()
        {
            StandIn.Boot("PiratesAndCommunityTests");
            // Config is loaded first, since the tests read its prices and open levels, such as
            // Config.Awake.Beer and Config.OpenLevel.Combine.
            new GameObject("Config").AddComponent<Config>().Load();
            var user = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            // Instance is set by hand so panels reach this user; level 10 and 5000 gold are the
            // starting values the tests lower or raise.
            UserDataManager.Instance = user;
            user.UserLevel = 10;
            user.GameMoney = 5000;
            return user;
        }

        static void AddPirate(UserDataManager user, int uid, int id)
        {
            user.AddCard(new Schema.Data.Character { UID = uid, Id = id });
        }

        static PiratesManagePanel OpenCrew()
        {
            var panel = UIManager.Instance.Show<PiratesManagePanel>();
            // The right-hand pirate info is bared before Init, so Init runs with every optional
            // part missing.
            Bare(panel.rightCharacterInfoTap.pirateInfo);
            panel.Init(typeof(PirateListState), null);
            return panel;
        }

        [Fact]
        public void CombineRefusesWithoutGoldThenSendsCombineExWithThePirateFirst()
        {
            var user = Boot();
            // UIDs 1 and 2 share id 101 and UID 3 has id 102, so only UID 2 can be combine
            // material for UID 1.
            AddPirate(user, 1, 101);
            AddPirate(user, 2, 101);
            AddPirate(user, 3, 102);
            using (var wire = new Wire())
            {
                var crew = OpenCrew();
                // Slot 1 holds the pirate the sent messages name as UID 1; clicking it moves the
                // panel to PirateInfoState.
                crew.rightCharacterListTap.GetSlot(1).OnClick();
                Assert.IsType<PirateInfoState>(crew.CurState);

                crew.OnClickCombine();
                UI.PirateCombinePanel_New combine;
                Assert.True(UIManager.Instance.TryGetPanel(out combine));
                // Inactive slots are searched too, and only the ones holding data count as
                // material.
                var material = combine.GetComponentsInChildren<UI.PirateCombineSlot_New>(true).Where(slot => slot.Data != null).ToArray();
                Assert.Single(material);
                Assert.Equal(2, material[0].Data.schemadata.UID);
                material[0].OnClickSlot();

                // 499 gold is refused and 500 sends, so 500 is the combine price here.
                user.GameMoney = 499;
                combine.OnClickConfirm();
                Assert.False(wire.Sent<Message.Module.Port.CombineEx>());

                user.GameMoney = 500;
                combine.OnClickConfirm();
                var sent = wire.Next<Message.Module.Port.CombineEx>();
                Assert.Equal(1, sent.Rank);
                // The message lists the chosen pirate first and then the material: 1, 2.
                Assert.Equal(new[] { 1, 2 }, sent.Materials);
            }
        }

        [Fact]
        public void EvolutionRefusesWithoutGoldThenSendsEvolutionExWithTheMaterial()
        {
            var user = Boot();
            AddPirate(user, 1, 101);
            AddPirate(user, 3, 102);
            using (var wire = new Wire())
            {
                var crew = OpenCrew();
                crew.rightCharacterListTap.GetSlot(1).OnClick();
                // The evolution panel is shown, and its PirateInfo parts bared, before the button,
                // which then reuses this same instance.
                var evolution = UIManager.Instance.Show<UI.PirateEvolutionPanel_New>();
                foreach (var info in evolution.GetComponentsInChildren<UI.PirateInfo>(true))
                    Bare(info);
                crew.OnClickEvolution();
                Assert.Same(evolution, UIManager.Instance.Get<UI.PirateEvolutionPanel_New>());
                var material = evolution.GetComponentsInChildren<UI.PirateEvolutionSlot_New>(true).Where(slot => slot.Data != null).ToArray();
                // Unlike combine, the only evolution material is UID 3, the pirate with id 102.
                Assert.Equal(3, material.Single().Data.schemadata.UID);
                material[0].OnClickSlot();

                // 999 gold is refused and 1000 sends EvolutionEx for type PIRATE, UID 1, with
                // material 3.
                user.GameMoney = 999;
                evolution.OnClickConfirm();
                Assert.False(wire.Sent<Message.Module.Port.EvolutionEx>());

                user.GameMoney = 1000;
                evolution.OnClickConfirm();
                var sent = wire.Next<Message.Module.Port.EvolutionEx>();
                Assert.Equal(Schema.Enums.CharType.Type.PIRATE, sent.Type);
                Assert.Equal(1, sent.UID);
                Assert.Equal(new[] { 3 }, sent.Materials);
            }
        }

        [Fact]
        public void AwakeTapOpensTheAwakePanelWhichRefusesWithoutBeerAndShowsTheFigureOnClose()
        {
            var user = Boot();
            user.AddCard(new Schema.Data.Character { UID = 1, Id = 103, Rank = 1 });
            using (var wire = new Wire())
            {
                var crew = OpenCrew();
                var awake = UIManager.Instance.Show<UI.PirateAwakePanel_New>();
                // awkeList gets five skill slots created under the awake panel in place of what
                // the prefab holds.
                SetField(awake, "awkeList", Enumerable.Range(0, 5).Select(i => UIManager.Instance.Create<UI.PirateAwakeSkillSlot_New>(awake.transform)).ToArray());
                // The awake state is driven directly: selecting the coin in slot 1 opens the
                // existing awake panel and hides the figure.
                var state = new PirateAwakeState();
                state.Init(crew);
                state.OnSelectCoin(crew.rightCharacterListTap.GetSlot(1));
                Assert.Same(awake, UIManager.Instance.Get<UI.PirateAwakePanel_New>());
                var figure = crew.leftCurrentCharacterInfoTap.SpineCharacterForUI.gameObject;
                Assert.False(figure.activeSelf);

                // One beer short of Config.Awake.Beer sends nothing; with exactly enough, a
                // confirm popup comes first.
                user.MagicBeer = Config.Awake.Beer - 1;
                awake.OnClickConfirm();
                Assert.False(wire.Sent<Message.Module.Port.Awake>());

                user.MagicBeer = Config.Awake.Beer;
                awake.OnClickConfirm();
                // The newest popup under UIManager is the confirm, and its button 0 sends Awake
                // for UID 1.
                var popup = UIManager.Instance.GetComponentsInChildren<UI.UIPopup>().Last();
                popup.GetComponentInChildren<UI.Popup.DefualtPopupStyle>().PlayButtonEvent(0);
                Assert.Equal(1, wire.Next<Message.Module.Port.Awake>().UID);

                awake.OnClickClose();
                // Closing the awake panel shows the figure again.
                Assert.True(figure.activeSelf);
            }
        }

        [Fact]
        public void CombineButtonRefusesBelowItsOpenLevel()
        {
            var user = Boot();
            AddPirate(user, 1, 101);
            AddPirate(user, 2, 101);
            var crew = OpenCrew();
            crew.rightCharacterListTap.GetSlot(1).OnClick();

            // One level under Config.OpenLevel.Combine opens no combine panel, while that level
            // itself opens it.
            user.UserLevel = Config.OpenLevel.Combine - 1;
            crew.OnClickCombine();
            UI.PirateCombinePanel_New combine;
            Assert.False(UIManager.Instance.TryGetPanel(out combine));

            user.UserLevel = Config.OpenLevel.Combine;
            crew.OnClickCombine();
            Assert.True(UIManager.Instance.TryGetPanel(out combine));
        }

        [Fact]
        public void ColosseumCaptainMustBeABoardedPirate()
        {
            var user = Boot();
            AddPirate(user, 1, 101);
            AddPirate(user, 2, 102);
            // Preset slot 1 is selected and only UID 1 is boarded, so UID 2 is not a valid
            // captain.
            var preset = new Schema.Data.Preset { Slot = 1 };
            user.ShipPresets[1] = preset;
            user.SelectedPresetSlot = 1;
            user.BoardingCharacterDatas.Add(1, user.GetCharacterData(1));

            var crew = UIManager.Instance.Show<PiratesManagePanel>();
            crew.Init(typeof(ColoPresetChangeState), null);
            // Choosing UID 2 leaves CaptainUID at 0 and the panel open.
            crew.rightCharacterListTap.GetSlot(2).OnClick();
            Assert.Equal(0, preset.CaptainUID);
            Assert.True(UIManager.Instance.TryGetPanel(out crew));

            // Choosing the boarded UID 1 makes it captain and closes the panel.
            crew.rightCharacterListTap.GetSlot(1).OnClick();
            Assert.Equal(1, preset.CaptainUID);
            Assert.False(UIManager.Instance.TryGetPanel(out crew));
        }

        static CommunicationPanel OpenCommunity(Action close = null)
        {
            var panel = UIManager.Instance.Show<CommunicationPanel>();
            // What the prefab holds: the page heights, and each table text on its label.
            SetField(panel.GetComponentInChildren<State>(true), "sizes", new[] { 600f, 500f });
            foreach (var label in panel.GetComponentsInChildren<Util.TableText>(true))
                label.gameObject.AddComponent<UnityEngine.UI.Text>();
            // Init opens on the Colosseum side and keeps close for the close button.
            panel.Init(CommunicationPanel.Initer.Colosseum, close);
            return panel;
        }

        [Fact]
        public void GuildCreationRefusesAnEmptyNameThenSendsTheForm()
        {
            var user = Boot();
            // Gold is set to exactly Config.Guild.CreateGold, so the price is met with nothing to
            // spare.
            user.GameMoney = Config.Guild.CreateGold;
            using (var wire = new Wire())
            {
                var community = OpenCommunity();
                community.OnClickGuildTap(true);
                // buttonParent is private, so reflection reads it; its fourth child opens
                // CreateGuildPanel.
                var buttonParent = (Transform)typeof(CommunicationPanel).GetField("buttonParent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(community);
                buttonParent.GetChild(3).GetComponent<UI.Communication.Button>().OnClick();
                CreateGuildPanel create;
                Assert.True(UIManager.Instance.TryGetPanel(out create));

                // A name of only spaces sends no CreateGuild.
                create.GetComponentInChildren<UnityEngine.UI.InputField>(true).text = "  ";
                create.OnClickCreate();
                Assert.False(wire.Sent<Message.Module.Guild.CreateGuild>());

                create.GetComponentInChildren<UnityEngine.UI.InputField>(true).text = "Sea Dogs";
                // OnClickJoinLevel(1) sends a JoinLevel of 2, and the toggle turned off sends
                // Public false.
                create.OnClickJoinLevel(1);
                create.GetComponentInChildren<UnityEngine.UI.Toggle>(true).isOn = false;
                create.OnClickCreate();
                var sent = wire.Next<Message.Module.Guild.CreateGuild>();
                Assert.Equal("Sea Dogs", sent.Name);
                Assert.Equal(2, sent.JoinLevel);
                Assert.False(sent.Public);
            }
        }

        [Fact]
        public void SearchReplyListsGuildsWhoseInfoJoinsOnlyAtTheirLevel()
        {
            var user = Boot();
            using (var wire = new Wire())
            {
                var community = OpenCommunity();
                community.OnClickGuildTap(true);
                var reply = new Message.Module.Guild.Searching();
                reply.Infos.Add(new Message.Module.Guild.Searching.Info { GuildNo = 7, Name = "Low", JoinLevel = 1 });
                reply.Infos.Add(new Message.Module.Guild.Searching.Info { GuildNo = 8, Name = "High", JoinLevel = 50 });
                // The reply goes to the static handler, which fills the open panel's guild slots
                // in the reply's order: 7, then 8.
                CommunicationPanel.OnReceiveServerMessege(reply);

                var slots = community.GetComponentsInChildren<GuildInfoSlot>(true).Where(slot => slot.GuildData != null).ToArray();
                Assert.Equal(new[] { 7, 8 }, slots.Select(slot => slot.GuildData.No));

                // Guild 8 needs level 50 and the user has 10, so its join sends nothing; guild 7,
                // at level 1, sends RequestJoin with GuildNo 7.
                slots[1].OnClick();
                UIManager.Instance.Get<GuildInfoPanel>().OnClickJoin();
                Assert.False(wire.Sent<Message.Module.Guild.RequestJoin>());

                slots[0].OnClick();
                var info = UIManager.Instance.Get<GuildInfoPanel>();
                Assert.Equal(7, info.Data.No);
                info.OnClickJoin();
                Assert.Equal(7, wire.Next<Message.Module.Guild.RequestJoin>().GuildNo);
            }
        }

        [Fact]
        public void RankingReplyShowsSixRowsAndCloseGoesToTheLobby()
        {
            Boot();
            bool closed = false;
            var community = OpenCommunity(() => closed = true);
            var reply = new Message.Module.Colosseum.PersnalRanking();
            // Eight ranking entries arrive, but only six rows take data.
            for (int i = 1; i <= 8; i++)
                reply.Infos.Add(new Schema.Data.PersanlRankingItem { Idx = i, Name = "P" + i, Rank = i });
            CommunicationPanel.OnReceiveServerMessege(reply);

            Assert.Equal(6, community.GetComponentsInChildren<PlayerInfoSlot>(true).Count(slot => slot.UserData != null));
            // The close button calls the callback passed to Init.
            community.OnClickCloseButton();
            Assert.True(closed);
        }

        [Fact]
        public void PlunderMailOpensTheFirstLiveAttachedMailAndKeepsItsSlot()
        {
            var user = Boot();
            // One normal mail and three plunder mails: 10 expired with an attachment, 11 with
            // none, and 12 live with Attach 5.
            user.NormalMailDatas.Add(20, new Schema.Data.Mail { UID = 20, Attach = 1 });
            user.PlunderMailDatas.Add(10, new Schema.Data.Mail { UID = 10, Attach = 1, Expire = true });
            user.PlunderMailDatas.Add(11, new Schema.Data.Mail { UID = 11 });
            user.PlunderMailDatas.Add(12, new Schema.Data.Mail { UID = 12, Attach = 5 });

            var mail = UIManager.Instance.Show<UI.Mail.MailPanel>();
            mail.Init();
            // Remove on the normal tab drops both the slot and the user's mail 20.
            mail.CurTap.Remove(20);
            Assert.Empty(mail.CurTap.SlotList);
            Assert.Empty(user.NormalMailDatas);

            // Tab 2 lists all three plunder mails; the first live attached one is 12, since 10 has
            // expired and 11 has nothing attached.
            mail.OnClickTap(2);
            Assert.Equal(3, mail.CurTap.SlotList.Count);
            Assert.Equal(12, mail.CurTap.GetFirstMailUID());
            mail.CurTap.Remove(12);
            // Removing 12 on the plunder tab keeps its slot.
            Assert.True(mail.CurTap.SlotList.ContainsKey(12));
        }
    }
}
