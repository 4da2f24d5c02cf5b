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

        protected override void OnChangeName(Notifier notifier, ChangeName msg)
        {
            if (msg.Result == ChangeName.ErrorCode.NotEnoughCurrency)
            {
                Port.Refused<RenamePopup>(panel => panel.DestroySelf());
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

        protected override void OnRetryBoost(Notifier notifier, RetryBoost msg)
        {
            UIManager.Instance.Hide<NetworkPreWaitPanel>();
            UserDataManager.Instance.SetCurrency(msg.Currency);
            if (msg.Result == RetryBoost.ErrorCode.NotRetry)
            {
                Port.Refused<PremiumRetryBoostPanel>(panel => panel.OnClickClose());
            }
        }

        protected override void OnDailyRewardTimeLeap(Notifier notifier, DailyRewardTimeLeap msg)
        {
            TodayReward panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.AllGet();
        }
    }
}
