using System.Threading;
using UI;
using UI.PiratesManage;

namespace Game.Tests
{
    // The crew screen's class toggles, an item's rank, the cannon panel after a bought level and a
    // training round, through the client's panels and the game server stand-in. The account holds
    // the server's pirates: uid 1, 2, 6 Deckhand (Sword), 3, 5, 7 Gunner (Pistol), 4 Lancer
    // (Lance), and the Cutlasses 8 and 9.
    [Collection("StandIn")]
    public class PiratesManageTests : IDisposable
    {
        readonly Harbour fixture = new Harbour("PiratesManageTests", "pirates-manage-test");
        readonly UserDataManager user;
        readonly InPortPanel harbour;

        public PiratesManageTests()
        {
            user = UserDataManager.Instance;
            harbour = fixture.Menu;
        }

        public void Dispose() => fixture.Dispose();

        static void Press(Component panel, string path) =>
            panel.transform.Find(path).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();

        static int[] Shown(PiratesManagePanel crew) =>
            crew.rightCharacterListTap.AcquireSlots.Where(slot => slot.gameObject.activeSelf).Select(slot => slot.Data.schemadata.UID).OrderBy(uid => uid).ToArray();

        [Fact]
        public void TheClassTogglesFilterTheCrewListAndAStatesFilterStillApplies()
        {
            harbour.OnClickPirates();
            var crew = Panel<PiratesManagePanel>();
            UnityEngine.UI.Toggle Toggle(string name) => crew.PirateClassCullingToggles.transform.Find(name).GetComponent<UnityEngine.UI.Toggle>();

            Toggle("Blue").isOn = true;
            Assert.Equal(new[] { 4 }, Shown(crew));
            Toggle("Red").isOn = true;
            Assert.False(Toggle("Blue").isOn);
            // the Red pirates, the first day's reward among them
            Assert.Equal(new[] { 1, 2, 3, 5, 6, 7, 10 }, Shown(crew));
            // a state's own filter stays: a combine's materials are of grade 1, the Lancer of 3
            crew.ChangeState(typeof(PirateCombineState), TableDataManager.GetMetadata<Metadata.Combine>(1));
            Assert.NotEmpty(Shown(crew));
            Toggle("Blue").isOn = true;
            Assert.Empty(Shown(crew));
            Toggle("All").isOn = true;
            Assert.NotEmpty(Shown(crew));
            Assert.DoesNotContain(4, Shown(crew));
        }

        [Fact]
        public void AfterABoughtCannonLevelTheOpenPanelBillsOnlyTheNextOne()
        {
            fixture.OpenMapTool();
            Panel<MaptoolMainPanel>().OnClickCannon();
            var cannon = Panel<CannonUpgradePanel>();
            Runtime.Frame();
            void Buy() => PopupOnTop().GetComponentInChildren<UI.Popup.CommonOkCancelResourcePopupStyle>().PlayButtonEvent(0);

            // power 1 -> 3: the rows of levels 1 and 2
            cannon.OnUpgradePower();
            cannon.OnUpgradePower();
            cannon.OnConfirm();
            Buy();
            Until(() => user.CurrentShipMatchDatas.SchemaData.PowerLevel == 3);
            Assert.False(Field<GameObject>(cannon, "CancelButton").activeSelf);

            // one more level is the row of level 3 alone
            cannon.OnUpgradePower();
            cannon.OnConfirm();
            int price = TableDataManager.GetMetadata<Metadata.ShipStat>(3).PowerPrice;
            Assert.Contains(price.ToString(), Texts(PopupOnTop()));
            Buy();
            Until(() => user.CurrentShipMatchDatas.SchemaData.PowerLevel == 4);
            Until(() => user.GameMoney == 1000 - 100 - 200 - price);
        }

        [Fact]
        public void ATrainingRoundOpensASlotTrainsAPirateAndGivesItsExperienceWhenTheTimeIsUp()
        {
            harbour.OnClickTraining();
            var training = Panel<PirateTrainingPanel>();
            Runtime.Frame();
            Assert.Contains("0/4", Texts(training));
            training.OnClickAddSlot();
            Until(() => user.TraningSlotDatas.Count == 1);

            // the slot's pirate comes from the crew list
            training.GetComponentsInChildren<PirateTrainingSlot>().Single().OnClickPirate();
            Assert.IsType<PirateTrainingState>(Panel<PiratesManagePanel>().CurState);
            Panel<PiratesManagePanel>().rightCharacterListTap.GetSlot(1).OnClick();
            Until(() => user.TraningSlotDatasByCharacterId.ContainsKey(1));
            Assert.False(UIManager.Instance.TryGetPanel(out PiratesManagePanel _));
            var slot = training.GetComponentsInChildren<PirateTrainingSlot>().Single();
            int before = user.GetCharacterData(1).SchemaData.Exp;

            // before the time is up the training goes on
            slot.OnClickComplete();
            Frames(10);
            Thread.Sleep(200);
            Frames(10);
            Assert.True(user.TraningSlotDatasByCharacterId.ContainsKey(1));
            Assert.Equal(before, user.GetCharacterData(1).SchemaData.Exp);

            // the sleep's whole milliseconds, and a little more
            TimeSpan left = new DateTime(slot.Slot.ExpireTime) - DateTime.UtcNow + TimeSpan.FromMilliseconds(50);
            if (left > TimeSpan.Zero)
                Thread.Sleep(left);
            training.GetComponentsInChildren<PirateTrainingSlot>().Single().OnClickComplete();
            Until(() => !user.TraningSlotDatasByCharacterId.ContainsKey(1));
            Assert.Equal(before + TableDataManager.GetMetadata<Metadata.Training>(1).Point, user.GetCharacterData(1).SchemaData.Exp);
            Assert.Equal(2, user.GetCharacterData(1).Data.Level);
            Assert.Equal(1, user.TraningSlotDatas.Count);

            // the second slot's price, then one the gold left does not cover
            training.OnClickAddSlot();
            Until(() => user.TraningSlotDatas.Count == 2);
            Until(() => user.GameMoney == 1000 - TableDataManager.GetMetadata<Metadata.TrainingSlotOpen>(2).Price);
            training.OnClickAddSlot();
            Until(() => Popups() > 0);
            Assert.Equal(2, user.TraningSlotDatas.Count);
        }
    }
}
