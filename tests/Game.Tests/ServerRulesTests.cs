using UI;
using UI.PiratesManage;

namespace Game.Tests
{
    // The server stand-in's rules as the client meets them: a price the tables name is taken from
    // the account or refused, and what a request changes is the account's at its next login.
    [Collection("StandIn")]
    public class ServerRulesTests : IDisposable
    {
        const string Account = "rules-test";
        readonly Harbour fixture = new Harbour("ServerRulesTests", Account);
        UserDataManager user = UserDataManager.Instance;

        public void Dispose() => fixture.Dispose();

        // A login of the account from a client that holds nothing of it yet.
        void LogIn() => user = fixture.LogIn(Account);

        [Fact]
        public void ACannonLevelIsPaidAndLevelsBeyondTheGoldHeldAreRefused()
        {
            fixture.OpenMapTool();
            Panel<MaptoolMainPanel>().OnClickCannon();
            var cannon = Panel<CannonUpgradePanel>();
            Runtime.Frame();

            // power 1 -> 2: the ShipStat row of level 1
            cannon.OnUpgradePower();
            cannon.OnConfirm();
            PopupOnTop().GetComponentInChildren<UI.Popup.CommonOkCancelResourcePopupStyle>().PlayButtonEvent(0);
            Until(() => user.CurrentShipMatchDatas.SchemaData.PowerLevel == 2);
            Until(() => user.GameMoney == 900);

            // accuracy 1 -> 5 costs 1000: nothing is taken, the levels stay and the panel shows them
            for (int i = 0; i < 4; i++)
                cannon.OnUpgradeAccuracy();
            cannon.OnConfirm();
            PopupOnTop().GetComponentInChildren<UI.Popup.CommonOkCancelResourcePopupStyle>().PlayButtonEvent(0);
            Until(() => Popups() > 0 && Texts(PopupOnTop()).Contains(TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 4)).GetText()));
            Assert.Equal(1, user.CurrentShipMatchDatas.SchemaData.AccuracyLevel);
            Assert.Equal(900, (int)user.GameMoney);
            Assert.Equal(new[] { "2", "5", "1", "5", "1", "5" }, Texts(cannon).Take(6));

            LogIn();
            Assert.Equal(900, (int)user.GameMoney);
            Assert.Equal(2, user.CurrentShipMatchDatas.SchemaData.PowerLevel);
            Assert.Equal(1, user.CurrentShipMatchDatas.SchemaData.AccuracyLevel);
        }

        [Fact]
        public void ACombinedCardIsOneGradeUpAndStaysSoAfterANewLogin()
        {
            int materialUid = fixture.Combine();
            Until(() => UIManager.Instance.TryGetPanel(out SimpleCardInfoPanel _));
            Assert.Equal(2, user.GetCharacterData(1).Data.Rank.Grade);
            Assert.Equal(500, (int)user.GameMoney);

            LogIn();
            Assert.Equal(2, user.GetCharacterData(1).Data.Rank.Grade);
            Assert.Null(user.GetCharacterData(materialUid));
            Assert.Equal(500, (int)user.GameMoney);
        }
    }
}
