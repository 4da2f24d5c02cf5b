using System.Collections.Generic;
using Message.Module.Guild;
using UI.Communication;

namespace Game.Tests
{
    // The first commit's slips mended on a job path, each through the game's own code.
    [Collection("StandIn")]
    public class SlipTests
    {
        static void Boot()
        {
            StandIn.Boot("SlipTests");
            new GameObject("Config").AddComponent<Config>().Load();
            UserDataManager.Instance = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            SceneManager.Instance.ToString();
        }

        // Escape (the back key) closes the idle combine panel, but not while its cover is up for a
        // request (OnClickConfirm shows it until the reply). The awaken and item-rank panels' are
        // seen on their jobs (PiratesTests).
        [Fact]
        public void EscapeClosesTheIdleCombinePanelButNotOneMidRequest()
        {
            Boot();
            UI.PirateCombinePanel_New panel;

            UIManager.Instance.Show<UI.PirateCombinePanel_New>();
            Escape();
            Assert.False(UIManager.Instance.TryGetPanel(out panel));

            panel = UIManager.Instance.Show<UI.PirateCombinePanel_New>();
            panel.transform.Find("buttonCorver").gameObject.SetActive(true);
            Escape();
            Assert.True(UIManager.Instance.TryGetPanel(out panel));
        }

        // The plunder panel's total is the voyage's own length, from the server's begin and end.
        [Fact]
        public void ThePlunderVoyageShowsItsLength()
        {
            Boot();
            var panel = UIManager.Instance.Show<UI.PlunderPanel>();
            DateTime begin = DateTime.UtcNow.AddMinutes(-1);
            panel.OnPersnalInfo(new Message.Module.Plunder.PersnalInfo
            {
                Treasure = 100, MinTreasure = 10, MaxTreasure = 1000,
                BeginTime = begin.Ticks, EndTime = begin.Add(new TimeSpan(1, 2, 3)).Ticks,
            });
            StandIn.Frames(1);
            Assert.EndsWith("1:2:3", Field<UnityEngine.UI.Text>(panel, "PlunderTotalTime").text);
        }

        // Invitations on the guild tab of a player with no guild: a full guild's invitation moves to
        // the pending list without a second slot there, a refused one leaves the invitations, and
        // joining a public guild removes the tab with its pages.
        [Fact]
        public void TheGuildTabMovesRefusesAndRemovesInvitationsOnce()
        {
            Boot();
            UserDataManager.Instance.GuildData = new Data.Guild();
            using (new Wire())
            {
                var community = UIManager.Instance.Show<CommunicationPanel>();
                community.Init(CommunicationPanel.Initer.Colosseum, null);
                community.OnClickGuildTap(true);
                var tap = Field<List<Tap>>(community, "taps").OfType<JoinGuildTap>().Single();
                var pending = new RequestJoinList();
                pending.Infos.Add(new RequestJoinList.Info { GuildNo = 1, Name = "Full" });
                var invites = new WaitAcceptInviteList();
                foreach (var guild in new[] { (1, "Full", false), (2, "Closed", false), (3, "Open", true) })
                    invites.Infos.Add(new WaitAcceptInviteList.Info { GuildNo = guild.Item1, Name = guild.Item2, IsPublic = guild.Item3 });

                tap.OnClickButton(Field<Button>(tap, "waitJoinListButton"));
                CommunicationPanel.OnReceiveServerMessege(pending);
                tap.OnClickButton(Field<Button>(tap, "inviteGuildListButton"));
                CommunicationPanel.OnReceiveServerMessege(invites);
                var inviteSlots = Field<List<GuildInfoSlot>>(tap, "inviteGuildSlots");

                CommunicationPanel.OnReceiveServerMessege(new AcceptInvite { GuildNo = 1, Result = AcceptInvite.ErrorCode.Full });
                Assert.Single(Field<List<GuildInfoSlot>>(tap, "waitJoinSlots"));
                CommunicationPanel.OnReceiveServerMessege(new RejectInvite { GuildNo = 2 });
                Assert.Equal(new[] { 3 }, inviteSlots.Select(slot => slot.GuildData.No));

                GameObject page = Field<State>(tap, "inviteGuildListState").gameObject;
                CommunicationPanel.OnReceiveServerMessege(new RejectInvite { GuildNo = 3 });
                StandIn.Frames(1);
                Assert.Equal("Open", UserDataManager.Instance.GuildData.Name);
                Assert.True(page == null, "the removed tab's page is still there");
            }
        }
    }
}
