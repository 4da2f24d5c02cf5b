using Engine.Framework;
using Message.Module.Shop;
using UI;

namespace Galrolio
{
    public class Shop : Schema.Module.Shop
    {
        protected override void OnPurchaseItem(Notifier notifier, PurchaseItem msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            UserDataManager.PopUpServerErrorCode(msg.Result);
            Override.Achievements.GoldMining.Earned(msg.Currency);
            UserDataManager.Instance.SetCurrency(msg.Currency);
            foreach (var reward in msg.Rewards)
            {
                Override.Achievements.Collection.Acquired(UserDataManager.Instance.AddCard(reward));
            }
        }

        protected override void OnBuyShip(Notifier notifier, BuyShip msg)
        {
            if (msg.Result == BuyShip.ErrorCode.NotEnoughCurrency)
            {
                Port.Refused<MapToolShipInfoPanel>(panel => panel.RefreshUI());
                return;
            }
            UserDataManager.Instance.haveShips.Add(msg.Id);
            UIManager.Instance.RefreshUI<MapToolShipInfoPanel>();
        }

        // A decoration bought as it was dropped on the deck: one more owned, and it joins the deck.
        protected override void OnBuyDecoration(Notifier notifier, BuyDecoration msg)
        {
            if (msg.Result == BuyDecoration.ErrorCode.NotEnoughCurrency)
            {
                Port.Refused();
                return;
            }
            UserDataManager.Instance.SetDecoData(msg.Id, UserDataManager.Instance.GetDecoCount(msg.Id) + 1);
            if (Scene.MapToolScene.Instance != null)
            {
                Scene.MapToolScene.Instance.PlaceBoughtDeco();
            }
        }

        /// <summary>
        /// A bought theme is the player's and goes on the ship in the map tool at once; a refused
        /// one (too little gold) says the purchase failed.
        /// </summary>
        protected override void OnBuyMastTheme(Notifier notifier, BuyMastTheme msg)
        {
            UserDataManager.Instance.SetCurrency(msg.Currency);
            if (msg.Result != BuyMastTheme.ErrorCode.Done)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 4);
                return;
            }
            if (!UserDataManager.Instance.haveThemes.Contains(msg.Id))
                UserDataManager.Instance.haveThemes.Add(msg.Id);
            if (Scene.MapToolScene.Instance != null)
                Scene.MapToolScene.Instance.ApplyTheme(msg.Id);
            UIManager.Instance.RefreshUI<ThemeManagePanel>();
        }

        protected override void OnChangeName(Notifier notifier, ChangeName msg)
        {
            if (msg.Result == ChangeName.ErrorCode.NotEnoughCurrency)
            {
                Port.Refused<RenamePopup>(panel => panel.DestroySelf(), 120);
                return;
            }
            UserDataManager.Instance.UserName = msg.Name;
            UserDataManager.Instance.OnRefreshUserName();
        }

        protected override void OnBoost(Notifier notifier, Boost msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            ColosseumInfoPanel.OnRecieveBoostMessege();
        }

        // A premium pack's card drawn (on opening it, or in place of the last one, DeleteCharacter):
        // the pack's retries and cards are kept for the retry panel, which shows the card.
        protected override void OnRetryBoost(Notifier notifier, RetryBoost msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            UserDataManager.Instance.SetCurrency(msg.Currency);
            if (msg.Result == RetryBoost.ErrorCode.NotRetry)
            {
                Port.Refused<PremiumRetryBoostPanel>(panel => panel.OnClickClose(), 120);
                return;
            }
            if (msg.Result != RetryBoost.ErrorCode.Done)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 121);
                return;
            }
            if (msg.DeleteCharacter != 0)
                UserDataManager.Instance.RemoveCard(msg.DeleteCharacter);
            GlobalSave.Instance.listRetryBoost = msg.Retries;
            GlobalSave.Instance.listPremiumPack = msg.Retries.ConvertAll(retry => retry.Card);
            var card = UserDataManager.Instance.AddCard(msg.NewCharacter) as Data.Card;
            Override.Achievements.Collection.Acquired(card);
            // the pack's first card is the pirate employed; a retry takes its place
            if (msg.DeleteCharacter == 0)
            {
                Override.Achievements.Employ.Instance.AddRecord(0);
                Override.Achievements.EmployPremium.Instance.AddRecord(0);
            }
            PremiumRetryBoostPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.CreateSeletedCard(card);
            else
                UIManager.Instance.Show<PremiumRetryBoostPanel>().Init(card);
        }

        // The rest of the week's rewards, or a refusal: too few gems, or the week already taken.
        protected override void OnDailyRewardTimeLeap(Notifier notifier, DailyRewardTimeLeap msg)
        {
            if (msg.Result == DailyRewardTimeLeap.ErrorCode.NotEnoughCash)
            {
                UserDataManager.PopUpServerErrorCode(Schema.Enums.ErrorCode.Type.NotEnoughCash);
                return;
            }
            if (msg.Result != DailyRewardTimeLeap.ErrorCode.Done)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 6005);
                return;
            }
            foreach (var reward in msg.Rewards)
            {
                Override.Achievements.Collection.Acquired(UserDataManager.Instance.AddCard(reward));
            }
            GlobalSave.Instance.DailyDay += msg.Rewards.Count;
            TodayReward panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.AllGet();
        }

        // The server's amounts after it took the price and gave the product, or its refusal.
        protected override void OnBuyShopItem(Notifier notifier, BuyShopItem msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            Override.Achievements.GoldMining.Earned(msg.Currency);
            UserDataManager.Instance.SetCurrency(msg.Currency);
            if (msg.Result != BuyShopItem.ErrorCode.Done)
                PirateCoinShopPanel.ShowShortPopup(TableDataManager.GetMetadata<Metadata.Shop>(msg.Id));
        }
    }
}
