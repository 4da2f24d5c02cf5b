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
            UserDataManager.Instance.SetCurrency(msg.Currency);
            foreach (var reward in msg.Rewards)
            {
                UserDataManager.Instance.AddCard(reward);
            }
        }

        protected override void OnBuyShip(Notifier notifier, BuyShip msg)
        {
            UserDataManager.Instance.haveShips.Add(msg.Id);
            UIManager.Instance.RefreshUI<MapToolShipInfoPanel>();
        }

        protected override void OnChangeName(Notifier notifier, ChangeName msg)
        {
            UserDataManager.Instance.UserName = msg.Name;
            UserDataManager.Instance.OnRefreshUserName();
        }

        protected override void OnBoost(Notifier notifier, Boost msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            ColosseumInfoPanel.OnRecieveBoostMessege();
        }

        protected override void OnRetryBoost(Notifier notifier, RetryBoost msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            UserDataManager.Instance.SetCurrency(msg.Currency);
        }

        protected override void OnDailyRewardTimeLeap(Notifier notifier, DailyRewardTimeLeap msg)
        {
            TodayReward panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.AllGet();
        }

        // The server's amounts after it took the price and gave the product, or its refusal.
        protected override void OnBuyShopItem(Notifier notifier, BuyShopItem msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            UserDataManager.Instance.SetCurrency(msg.Currency);
            if (msg.Result != BuyShopItem.ErrorCode.Done)
                PirateCoinShopPanel.ShowShortPopup(TableDataManager.GetMetadata<Metadata.Shop>(msg.Id));
        }
    }
}
