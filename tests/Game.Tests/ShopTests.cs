/*
 * Drives the shop, achievement, mission and ad panels as a player would, then checks the user data
 * after the server's reply. Every test gets its own fixture through the constructor and disposes
 * it afterwards. The StandIn collection runs these tests one at a time alongside the pirate tests.
 * Product finds a shop row by its object name, which is the product id. Waiting reports whether
 * the network wait panel is up, which tells a request that was sent apart from one the client
 * refused.
 */
using UI;
using UI.PiratesManage;
using UnityEngine.UI;

namespace Game.Tests
{
    // The shop, achievements, missions and ads of a fresh account (1000 gold, no gems) logged in to
    // its own game server stand-in, the harbour shown.
    [Collection("StandIn")]
    public class ShopTests : IDisposable
    {
        /// <summary>
        /// Made per test; the gold and gems the tests count from are the fresh account's 1000 and
        /// 0.
        /// </summary>
        readonly Harbour fixture = new Harbour("ShopTests", "shop-test");
        readonly UserDataManager user;
        readonly InPortPanel harbour;

        public ShopTests()
        {
            user = UserDataManager.Instance;
            harbour = fixture.Menu;
        }

        public void Dispose() => fixture.Dispose();

        /// <summary>
        /// A request in flight shows NetworkPreWaitPanel, so false right after a click means
        /// nothing was sent.
        /// </summary>
        static bool Waiting() => UIManager.Instance.TryGetPanel(out NetworkPreWaitPanel _);

        // The shop's row of that product.
        static Button Product(int id) =>
            Panel<PirateCoinShopPanel>().GetComponentsInChildren<PirateCoinBuyButton>().Single(row => row.name == id.ToString()).GetComponent<Button>();

        [Fact]
        public void GoldBuysRuddersUntilItRunsShort()
        {
            int rudders = user.Rudder;
            // The rudder plus button opens the shop on its rudder page alone; a frame passes
            // before the page's rows are read.
            UIManager.Instance.Show<ResourcePanel>().RudderPlusClick();
            Runtime.Frame();
            var pages = Field<Transform>(Panel<PirateCoinShopPanel>(), "pages");
            // Only the active children of pages count, and the single one must be named Rudder.
            Assert.Equal(new[] { "Rudder" }, Enumerable.Range(0, pages.childCount).Select(pages.GetChild).Where(page => page.gameObject.activeSelf).Select(page => page.name));
            // 30 rudders for 500 gold, twice
            Product(4).onClick.Invoke();
            // 500 of the 1000 gold is left after the first purchase and 0 after the second; the
            // second wait also requires the wait panel to be gone, so the rudder count is final.
            Until(() => user.GameMoney == 500);
            Product(4).onClick.Invoke();
            Until(() => user.GameMoney == 0 && !Waiting());
            Assert.Equal(rudders + 60, user.Rudder);

            // With 0 gold the third purchase is refused on the client: no wait panel appears, only
            // the popup.
            Product(4).onClick.Invoke();
            Assert.False(Waiting());
            Assert.Contains("Not enough materials", Texts(PopupOnTop()));
        }

        [Fact]
        public void GemsBuyGoldAndTheBarShowsIt()
        {
            Galrolio.Network.Write(new Message.Module.Tool.SetCash { Cash = 25 }, true);
            Until(() => user.CashMoney == 25);
            var bar = UIManager.Instance.Show<ResourcePanel>();
            bar.GoldPlusClick();
            Runtime.Frame();
            // 1000 gold for 10 gems
            Product(2).onClick.Invoke();
            // 1000 plus 1000 gold, and 25 minus 10 gems leaves 15; the resource bar redraws to
            // 2000 from the same reply.
            Until(() => user.GameMoney == 2000);
            Assert.Equal(15, (int)user.CashMoney);
            Assert.Contains("2000", Texts(bar));
        }

        [Fact]
        public void AGemPackForRealMoneyIsLeftUnpaid()
        {
            UIManager.Instance.Show<ResourcePanel>().CashPlusClick();
            Runtime.Frame();
            // Without a completed store purchase the click sends nothing.
            Product(1).onClick.Invoke();
            Assert.False(Waiting());

            // paid at the store: the order goes to the server, which verifies no store
            StoveSDK.SetPurchase("cash_100", "order-1");
            Product(1).onClick.Invoke();
            Assert.True(Waiting());
            Until(() => !Waiting());
            // No gems are granted for the order, so the cash stays at 0.
            Assert.Equal(0, (int)user.CashMoney);
        }

        [Fact]
        public void AnAchievementIsClaimedOnceACombineFinishesIt()
        {
            harbour.OnClickAchievements();
            // the first row is the combine's first step: 100 gold for one combine
            var compose = Panel<AchievementsPanel>().GetComponentsInChildren<AchievementInfo>().First();
            Assert.Contains("0 / 1", Texts(compose));
            // At 0 of 1 the claim is refused on the client with a popup and no request.
            compose.OnClickClaim();
            Assert.False(Waiting());
            Assert.Contains("Not available yet", Texts(PopupOnTop()));
            // The panel is hidden and then reopened after the combine, so its rows are drawn again
            // with the new progress.
            UIManager.Instance.Hide<AchievementsPanel>();

            fixture.Combine();
            // Gold is read after the combine, so the +100 counts only the claim.
            int gold = user.GameMoney;
            harbour.OnClickAchievements();
            compose = Panel<AchievementsPanel>().GetComponentsInChildren<AchievementInfo>().First();
            Assert.Contains("1 / 1", Texts(compose));
            compose.OnClickClaim();
            Until(() => user.GameMoney == gold + 100);
            // A claimed row hides its claim button.
            Assert.False(Field<GameObject>(compose, "claimButton").activeSelf);
        }

        [Fact]
        public void TheDailyCombineMissionIsRewardedOnceTheServerCountsACombine()
        {
            fixture.Combine();
            // Mission 1 counts combines; waiting for the server's count before opening the panel
            // makes it show 1 / 1.
            Until(() => user.Missions.Single(mission => mission.Id == 1).Value == 1);
            int gold = user.GameMoney;
            harbour.OnClickMissions();
            Assert.Contains("Daily missions", Texts(Panel<AchievementsPanel>()));
            // the first mission: one combine, 50 gold
            var combineMission = Panel<AchievementsPanel>().GetComponentsInChildren<AchievementInfo>().First();
            Assert.Contains("1 / 1", Texts(combineMission));
            combineMission.OnClickClaim();
            // Both the gold and the Rewarded flag come from the claim's reply, so the wait needs
            // both.
            Until(() => user.GameMoney == gold + 50 && user.Missions.Single(mission => mission.Id == 1).Rewarded);
            Assert.False(Field<GameObject>(combineMission, "claimButton").activeSelf);
        }

        [Fact]
        public void ARewardedAdGivesItsRewardOnceItsCooldownAllows()
        {
            int gold = user.GameMoney;
            UIManager.Instance.Show<ResourcePanel>().GoldPlusClick();
            Runtime.Frame();
            // the ad plays at once and reports finished: the server gives 200 gold
            Product(7).onClick.Invoke();
            Until(() => user.GameMoney == gold + 200);

            // The second try falls within the cooldown: a popup appears, and ten frames later the
            // gold is still only 200 up.
            Product(7).onClick.Invoke();
            Assert.Contains("The next ad is not ready yet", Texts(PopupOnTop()));
            Frames(10);
            Assert.Equal(gold + 200, (int)user.GameMoney);
        }

        [Fact]
        public void APremiumPacksCardIsRetriedForAnotherWhileRetriesAreLeft()
        {
            // the retry's price, 10 gems
            Galrolio.Network.Write(new Message.Module.Tool.SetCash { Cash = 10 });
            // 10 gems pay for exactly one retry, so the cash is 0 after it.
            Until(() => user.CashMoney == 10);
            UIManager.Instance.Show<ResourcePanel>().GoldPlusClick();
            Runtime.Frame();
            // the premium pack of the card page: a first card of the two, one retry left
            Panel<PirateCoinShopPanel>().OnClickTab((int)Enums.Common.Shop.Card);
            Product(8).onClick.Invoke();
            Until(() => UIManager.Instance.TryGetPanel(out PremiumRetryBoostPanel _));
            var retry = Panel<PremiumRetryBoostPanel>();
            Assert.Contains("1 retries left", Texts(retry));
            // Before the retry, the only entry in listRetryBoost with a nonzero UID is the first
            // card, which must already be one of the user's pirates.
            int first = GlobalSave.Instance.listRetryBoost.Single(r => r.UID != 0).UID;
            Assert.True(user.CharacterDatas.ContainsKey(first));

            // The retry swaps the card: the first pirate is removed, and the one with the highest
            // UID in the list is added.
            retry.OnRetryBoost();
            Until(() => Texts(retry).Contains("0 retries left"));
            Assert.Equal(0, (int)user.CashMoney);
            Assert.False(user.CharacterDatas.ContainsKey(first));
            Assert.True(user.CharacterDatas.ContainsKey(GlobalSave.Instance.listRetryBoost.Max(r => r.UID)));
        }

        [Fact]
        public void ARetryWithoutItsGemsIsRefusedForWantOfGems()
        {
            UIManager.Instance.Show<ResourcePanel>().GoldPlusClick();
            Runtime.Frame();
            Panel<PirateCoinShopPanel>().OnClickTab((int)Enums.Common.Shop.Card);
            Product(8).onClick.Invoke();
            Until(() => UIManager.Instance.TryGetPanel(out PremiumRetryBoostPanel _));
            // With no gems the retry is still sent; the wait panel comes and goes before the
            // refusal popup appears.
            Panel<PremiumRetryBoostPanel>().OnRetryBoost();
            Until(() => !Waiting());
            Assert.Contains("Not enough gems", Texts(PopupOnTop()));
        }
    }
}
