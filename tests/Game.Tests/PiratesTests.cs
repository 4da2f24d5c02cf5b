/*
 * Drives the pirate-management screens end to end. Each test opens a panel from the harbour menu
 * and clicks its buttons as a player would. It then waits for the server's reply to change both
 * the user data and what the panel shows before asserting. xUnit builds a new fixture for every
 * test and disposes it afterwards, so every test starts from the same account. The helpers find
 * the popup on top, the filled slots of a list and a pirate's detail view; tests that need money
 * set it first through tool messages.
 */
using UI;
using UI.PiratesManage;

namespace Game.Tests
{
    // The crew screen and its sub panels, the training ground, the ship upgrade and the map tool's
    // cannon and trap upgrades, opened from the harbour menu; each request goes to the game server
    // stand-in and its reply comes back through the client's handler. The account starts with the
    // server's pirates: the preset's crew (uid 1, 2 Deckhand, 3 and 5 Gunner, 4 Lancer of grade 3),
    // the spares 6 Deckhand and 7 Gunner, and the Cutlasses 8 and 9.
    [Collection("StandIn")]
    public class PiratesTests : IDisposable
    {
        /// <summary>
        /// Created anew for each test, because xUnit constructs the class once per test; Dispose
        /// below tears it down, so nothing one test's fixture makes outlives that test.
        /// </summary>
        readonly Harbour fixture = new Harbour("PiratesTests", "pirates-test");
        /// <summary>
        /// The shared UserDataManager singleton, read after each reply to check gold, beer,
        /// pirates, items and levels; some tests also write GameMoney on it directly to set up a
        /// price check without a server round trip.
        /// </summary>
        readonly UserDataManager user;
        /// <summary>
        /// The harbour menu the fixture opened; every test that uses the crew list starts by
        /// clicking here.
        /// </summary>
        readonly InPortPanel harbour;

        public PiratesTests()
        {
            // Field initializers run before the constructor body, so the singleton read here is
            // the one the fixture has already set up.
            user = UserDataManager.Instance;
            harbour = fixture.Menu;
        }

        /// <summary>
        /// xUnit calls this after each test; the StandIn collection makes the tests of these
        /// classes run one at a time, never side by side.
        /// </summary>
        public void Dispose() => fixture.Dispose();

        // Ok on the popup on top.
        static void Confirm()
        {
            // Presses button index 0 of the top popup; the awakening, rollback, cannon and trap
            // tests call it right after their own confirm and only then wait for the server's
            // change.
            PopupOnTop().GetComponentInChildren<UI.Popup.DefualtPopupStyle>().PlayButtonEvent(0);
        }

        // The slots a panel made for its list (the template it copies holds no card).
        static T[] Slots<T>(Component panel) where T : UICoinSlot =>
            panel.GetComponentsInChildren<T>().Where(slot => slot.Data != null).ToArray();

        /// <summary>
        /// The same filter as Slots, but for item slots, which derive from UICoinItemSlot; the
        /// template and empty slots have no Data, so index 0 is the first real item.
        /// </summary>
        static T[] ItemSlots<T>(Component panel) where T : UICoinItemSlot =>
            panel.GetComponentsInChildren<T>().Where(slot => slot.Data != null).ToArray();

        // The crew list, then the pirate of that uid shown.
        PiratesManagePanel Crew(int uid)
        {
            // Opens the list fresh on every call; clicking the slot of that uid moves the panel to
            // PirateInfoState, as the first test checks.
            harbour.OnClickPirates();
            var crew = Panel<PiratesManagePanel>();
            crew.rightCharacterListTap.GetSlot(uid).OnClick();
            return crew;
        }

        // ---- crew list, details, favourites

        [Fact]
        public void TheHarbourMenuOpensTheServersCrewAndBackLeavesAPiratesDetails()
        {
            harbour.OnClickPirates();
            var crew = Panel<PiratesManagePanel>();
            // the account's seven pirates and the first day's reward
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 10 }, crew.rightCharacterListTap.AcquireSlots.Select(slot => slot.Data.schemadata.UID));
            // The 8 here matches the eight slots listed above, the reward pirate included.
            Assert.Contains("8/50", Texts(crew));

            // Uid 3 is a Gunner, so once the click has switched to PirateInfoState the info tab's
            // texts must carry that class name.
            crew.rightCharacterListTap.GetSlot(3).OnClick();
            Assert.IsType<PirateInfoState>(crew.CurState);
            Assert.Contains("Gunner", Texts(crew.rightCharacterInfoTap));

            // OnClickPreState steps back one state, from the details to the list, and the list tab
            // must be visible again.
            crew.OnClickPreState();
            Assert.IsType<PirateListState>(crew.CurState);
            Assert.True(crew.rightCharacterListTap.gameObject.activeInHierarchy);
        }

        [Fact]
        public void AFavouriteIsMarkedAndUnmarkedThroughTheServer()
        {
            harbour.OnClickPirates();
            var crew = Panel<PiratesManagePanel>();
            // Favourite mode turns a slot click into a favourite toggle; without it the clicks
            // below would open pirate 2's details instead.
            crew.OnClickFavorite();
            var slot = crew.rightCharacterListTap.GetSlot(2);

            slot.OnClick();
            // The flag changes only on the server's reply, so the test waits for it; the selection
            // mark and the user's favourite dictionary must follow from the same reply.
            Until(() => slot.Data.schemadata.Favorite);
            Assert.True(slot.isSelected);
            Assert.True(user.FavoriteCharacterDatas.ContainsKey(2));

            // A second click on the same slot unmarks it, and the check after it proves the
            // dictionary entry is removed, not just flagged.
            slot.OnClick();
            Until(() => !slot.Data.schemadata.Favorite);
            Assert.False(slot.isSelected);
            Assert.False(user.FavoriteCharacterDatas.ContainsKey(2));
        }

        // ---- combine, promotion, awakening

        [Fact]
        public void ACombineSpendsTheMaterialShowsTheResultCardAndClosingShowsThePirate()
        {
            // Pirate 1 is the one combined into; the panel lists the pirates that can serve as
            // material, and the first one is taken.
            var crew = Crew(1);
            crew.OnClickCombine();
            var combine = Panel<PirateCombinePanel_New>();
            var material = Slots<PirateCombineSlot_New>(combine).First();
            int materialUid = material.Data.schemadata.UID;

            material.OnClickSlot();
            combine.OnClickConfirm();
            // The material disappearing from the user's pirates marks the reply; after that the
            // list must hold no filled slot, so the spent pirate was the only candidate.
            Until(() => !user.CharacterDatas.ContainsKey(materialUid));
            Assert.Empty(Slots<PirateCombineSlot_New>(combine));
            // the effect's "ApearCoin" event lifts the cover and shows the result card
            Until(() => UIManager.Instance.TryGetPanel(out SimpleCardInfoPanel _));
            // buttonCorver is read by its field name exactly as spelled in the panel; it is the
            // cover that is up while a request or its effect is running.
            Assert.False(Field<GameObject>(combine, "buttonCorver").activeSelf);

            // Closing returns the crew panel to pirate 1's details, and the spent material's slot
            // is gone from the list.
            combine.OnClickClose();
            Assert.IsType<PirateInfoState>(crew.CurState);
            Assert.Equal(1, crew.leftCurrentCharacterInfoTap.data.schemadata.UID);
            Assert.Null(crew.rightCharacterListTap.GetSlot(materialUid));
        }

        [Fact]
        public void APromotionRaisesTheGradeAndAsksForTheNextGradesPrice()
        {
            var crew = Crew(1);
            crew.OnClickEvolution();
            var evolution = Panel<PirateEvolutionPanel_New>();
            var material = Slots<PirateEvolutionSlot_New>(evolution).First();
            int materialUid = material.Data.schemadata.UID;

            material.OnClickSlot();
            evolution.OnClickConfirm();
            // Two waits: first the grade in the user data, then the panel's price text, which is
            // redrawn for the next grade only after the reply.
            Until(() => user.GetCharacterData(1).Data.Rank.Grade == 2);
            Until(() => Texts(evolution).Contains("2000"));
            Assert.False(user.CharacterDatas.ContainsKey(materialUid));

            // Unlike closing the combine panel, closing the promotion panel goes back to the list
            // rather than the details.
            evolution.OnClickClose();
            Assert.IsType<PirateListState>(crew.CurState);
        }

        [Fact]
        public void TheAwakeningListHoldsGradeThreeAndAnAwakeningRollsBackToTheOneBefore()
        {
            // two awakenings' gold
            Galrolio.Network.Write(new Message.Module.Tool.SetGold { Gold = 2000 }, true);
            // Waits for the tool message to take effect, so the awakening's gold check sees 2000.
            Until(() => user.GameMoney == 2000);
            var crew = Crew(1);
            crew.OnClickAwake();
            // Awakening mode hides the pirates that cannot be awakened instead of removing them,
            // so only active slots count; pirate 4, the only grade-3 pirate, is the single one
            // left.
            var shown = crew.rightCharacterListTap.AcquireSlots.Where(slot => slot.gameObject.activeSelf).ToArray();
            Assert.Equal(4, shown.Single().Data.schemadata.UID);

            shown[0].OnClick();
            var awake = Panel<PirateAwakePanel_New>();
            // The waits below read Awake from this same object, so they expect the replies to
            // update it in place rather than replace it.
            var pirate = user.GetCharacterData(4).SchemaData;
            awake.OnClickConfirm();
            Confirm();
            // Each step waits for both the new level and the cover dropping; at level 1 the
            // rollback button stays hidden, and it shows only from level 2 on.
            Until(() => pirate.Awake == 1 && !Field<GameObject>(awake, "buttonCorver").activeSelf);
            Assert.False(Field<GameObject>(awake, "rollbackButton").activeSelf);

            awake.OnClickConfirm();
            Confirm();
            Until(() => pirate.Awake == 2 && Field<GameObject>(awake, "rollbackButton").activeSelf);

            // The rollback also needs the popup's Ok and returns the pirate to level 1, where the
            // button hides again.
            awake.OnClickRollback();
            Confirm();
            Until(() => pirate.Awake == 1 && !Field<GameObject>(awake, "buttonCorver").activeSelf);
            Assert.False(Field<GameObject>(awake, "rollbackButton").activeSelf);

            // Escape waits while a request is out, then closes the panel
            Field<GameObject>(awake, "buttonCorver").SetActive(true);
            Escape();
            Assert.True(UIManager.Instance.TryGetPanel(out PirateAwakePanel_New _));
            // With the cover lowered again, the same key now closes the panel.
            Field<GameObject>(awake, "buttonCorver").SetActive(false);
            Escape();
            Assert.False(UIManager.Instance.TryGetPanel(out PirateAwakePanel_New _));
        }

        [Fact]
        public void AnAwakeningPastTheFifthIsRefusedAndKeepsTheGoldAndBeer()
        {
            // six awakenings' gold and beer
            Galrolio.Network.Write(new Message.Module.Tool.SetGold { Gold = 6000 }, true);
            // Enough gold and beer for six awakenings, so the sixth can only be refused because of
            // the level cap, not for lack of money.
            Galrolio.Network.Write(new Message.Module.Tool.SetMagicBeer { MagicBeer = 30 }, true);
            Until(() => user.GameMoney == 6000 && user.MagicBeer == 30);
            // Opens pirate 4's details first, then enters awakening mode and picks 4 from the
            // filtered list.
            var crew = Crew(4);
            crew.OnClickAwake();
            crew.rightCharacterListTap.GetSlot(4).OnClick();
            var awake = Panel<PirateAwakePanel_New>();
            var pirate = user.GetCharacterData(4).SchemaData;
            // i runs from 1 to 5, and each pass waits until Awake equals i; every wait ends inside
            // its own pass, before i changes.
            for (int i = 1; i <= 5; i++)
            {
                awake.OnClickConfirm();
                Confirm();
                Until(() => pirate.Awake == i && !Field<GameObject>(awake, "buttonCorver").activeSelf);
            }

            // The sixth confirm closes the panel instead of raising Awake.
            awake.OnClickConfirm();
            Confirm();
            Until(() => !UIManager.Instance.TryGetPanel(out PirateAwakePanel_New _));
            Assert.Equal(5, pirate.Awake);
            // Five awakenings cost 5000 of the 6000 gold and 25 of the 30 beer, so the 1000 gold
            // and 5 beer left show that the refused sixth took nothing.
            Assert.Equal(1000, (int)user.GameMoney);
            Assert.Equal(5, (int)user.MagicBeer);
        }

        // ---- equipment and its rank

        [Fact]
        public void AWeaponOfAnotherClassCannotBeWorn()
        {
            // Pirate 3 is a Gunner, and the first item offered is a weapon of another class, so
            // the card opened for it must hide its equip button.
            var crew = Crew(3);
            crew.OnClickEquipItem();
            ItemSlots<PirateItemEquipItemSlot_New>(Panel<PirateItemEquipPanel_New>())[0].OnClickSlot();
            Assert.False(Field<GameObject>(Panel<SimpleCardInfoPanel>(), "equipButton").activeSelf);
        }

        [Fact]
        public void AWornWeaponsRankGoesUpForACopyButNotWithoutTheGold()
        {
            // Pirate 1 can wear the first weapon offered, so equipping goes through; the wait is
            // for the server to set the worn weapon.
            var crew = Crew(1);
            crew.OnClickEquipItem();
            var equip = Panel<PirateItemEquipPanel_New>();
            ItemSlots<PirateItemEquipItemSlot_New>(equip)[0].OnClickSlot();
            Panel<SimpleCardInfoPanel>().OnClickEquip();
            Until(() => user.GetCharacterData(1).Data.Weaphon != null);

            // the other copy against the one worn, then the worn one's card
            ItemSlots<PirateItemEquipItemSlot_New>(equip)[0].OnClickSlot();
            Panel<CardComparePanel>().GetComponentsInChildren<ItemInfo>()[0].OnClick();
            // The rank-up panel offers the other copy as its only material, which is why Single is
            // used below.
            Panel<SimpleCardInfoPanel>().OnClickItemEvolution();
            var evolution = Panel<ItemEvolutionPanel>();
            // Escape waits while the cover is up for a request
            Field<GameObject>(evolution, "buttonCorver").SetActive(true);
            Escape();
            Assert.True(UIManager.Instance.TryGetPanel(out ItemEvolutionPanel _));
            Field<GameObject>(evolution, "buttonCorver").SetActive(false);
            var material = ItemSlots<ItemEvolutionSlot>(evolution).Single();
            material.OnClickSlot();

            // 499 is one below the 500 price, so the request is refused on the client: exactly one
            // popup appears and the cover never goes up.
            user.GameMoney = 499;
            evolution.OnClickConfirm();
            Assert.Equal(1, StandIn.Popups());
            Assert.False(Field<GameObject>(evolution, "buttonCorver").activeSelf);

            user.GameMoney = 500;
            // nextInfo previews the ranked-up weapon; its attack is read before the request so it
            // can be compared with the worn weapon afterwards.
            float next = Field<ItemInfo>(evolution, "nextInfo").Data.GetDisplayAttack();
            evolution.OnClickConfirm();
            // The spent copy leaves every entry of the item list empty, which marks the server's
            // reply.
            Until(() => user.ItemDatas.List.All(pair => pair.value == null));
            Assert.Equal(2, user.GetCharacterData(1).SchemaData.WeaponRank);
            Assert.Equal(next, user.GetCharacterData(1).Data.Weaphon.GetDisplayAttack());
            // the effect's "ApearCoin" event lifts the cover over the ranked-up card
            Until(() => !Field<GameObject>(evolution, "buttonCorver").activeSelf);
        }

        [Fact]
        public void AnExperienceItemGivesItsExperienceAndThePiratesInfoCountsItUp()
        {
            // a rum ration holding 100 experience, made as the developers' tool makes an item
            Galrolio.Network.Write(new Message.Module.Tool.CreateCharacter { Id = 301, Exp = 100 }, true);
            // Waits until item 301 appears; the list holds empty entries, so null values are
            // skipped.
            Until(() => user.ItemDatas.List.Any(pair => pair.value != null && pair.value.SchemaData.Id == 301));
            var crew = Crew(1);
            // Experience before the item is used, the base for the +100 check below.
            int before = user.GetCharacterData(1).SchemaData.Exp;

            // Use-item mode switches the right side to the item list; its only filled slot is the
            // ration, and the confirm sends the use.
            crew.OnClickUseItem();
            crew.rightItemListTap.GetComponentsInChildren<UIPiratesManageItemSlot>().Single(slot => slot.Data != null).OnClick();
            crew.OnClickConfirm();
            // The panel returns to the info state once the reply has arrived.
            Until(() => crew.CurState is PirateInfoState);

            Assert.Equal(before + 100, user.GetCharacterData(1).SchemaData.Exp);
            Assert.DoesNotContain(user.ItemDatas.List, pair => pair.value != null && pair.value.SchemaData.Id == 301);
            // the info counts up from the experience before to the new one
            var shown = Field<Data.Card>(crew.CurState, "virtualExpData");
            Assert.True(shown.schemadata.Exp < before + 100);
            Until(() => shown.schemadata.Exp == before + 100);
        }

        // ---- training ground, ship, cannon, traps

        [Fact]
        public void TheShipUpgradeRaisesALevelForItsPriceAndRefusesWithoutIt()
        {
            // Opening the ship upgrade hides the harbour menu until the popup is closed.
            harbour.OnClickShipUpgrade();
            var ship = Panel<ShipUpgradePopup>();
            Assert.False(UIManager.Instance.TryGetPanel(out InPortPanel _));

            // The change is applied without waiting: from 1000 gold, power goes from level 1 to 2
            // for 100, and the next price of 200 is then shown.
            ship.OnPowerClick();
            Assert.Equal(2, user.CurrentShipMatchDatas.SchemaData.PowerLevel);
            Assert.Equal(900, (int)user.GameMoney);
            Assert.Contains("200", Texts(ship));

            // 50 gold is below the accuracy price, so the click is refused and the level stays 1.
            user.GameMoney = 50;
            ship.OnAccuracyClick();
            Assert.Equal(1, user.CurrentShipMatchDatas.SchemaData.AccuracyLevel);

            // exactly the price is enough
            user.GameMoney = TableDataManager.GetMetadata<Metadata.ShipStat>(1).AccuracyPrice;
            // The price comes from ShipStat row 1, and paying exactly that leaves 0 gold.
            ship.OnAccuracyClick();
            Assert.Equal(2, user.CurrentShipMatchDatas.SchemaData.AccuracyLevel);
            Assert.Equal(0, (int)user.GameMoney);

            ship.OnCloseClick();
            Assert.True(UIManager.Instance.TryGetPanel(out InPortPanel _));
        }

        [Fact]
        public void TheMapToolsCannonAndTrapUpgradesGoThroughTheServer()
        {
            // the root's pools and the pirate prefab the patch scene loads, for the ship's crew
            fixture.OpenMapTool();

            // four cannon levels (1000 gold) and a trap level (100)
            Galrolio.Network.Write(new Message.Module.Tool.SetGold { Gold = 1100 }, true);
            // Waits for the tool message, so the upgrade choices below see 1100 gold.
            Until(() => user.GameMoney == 1100);
            Panel<MaptoolMainPanel>().OnClickCannon();
            var cannon = Panel<CannonUpgradePanel>();
            Runtime.Frame();
            // Five power steps are asked for, but the level stops at 5, so from level 1 only four
            // count (1000 gold), and 100 is left for the trap.
            for (int i = 0; i < 5; i++)
                cannon.OnUpgradePower();
            // The chosen steps are sent only on the confirm and the popup's Ok.
            cannon.OnConfirm();
            Confirm();
            // no higher than the level's cannon row (5)
            Until(() => user.CurrentShipMatchDatas.SchemaData.PowerLevel == 5);

            cannon.OnBackBtn();
            Panel<MaptoolMainPanel>().OnClickTrap();
            var traps = Panel<MapToolMapObjectPanel>();
            Runtime.Frame();
            traps.OnUpgradeTap();
            // Unity appends "(Clone)" to instantiated objects, so this filter skips the template
            // and takes the first real trap slot.
            traps.GetComponentsInChildren<UIMapToolMapObjectSlot>().First(slot => slot.name.EndsWith("(Clone)")).OnClick();
            var trap = Panel<ObjUpgradePanel>();
            trap.OnConfirm();
            Confirm();
            // Trap 1 goes from level 1 to 2 for the remaining 100 gold, and the panel then shows
            // the next level's price of 200.
            Until(() => user.GetTrapLv(1) == 2);
            Assert.Contains("200", Texts(trap));
        }
    }
}
