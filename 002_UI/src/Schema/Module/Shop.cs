/*
 * Declares the Shop handlers as empty virtual methods and binds each purchase, name change, boost
 * or reward message type in the constructor. A subclass overrides only the ones it needs.
 */
using Engine.Framework;
using Message.Module.Shop;

namespace Schema.Module
{
    /// <summary>
    /// The Shop messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Shop : Engine.Framework.Module
    {
        protected Shop()
        {
            // Each Bind pairs one message type from Message.Module.Shop with the handler of the
            // same name.
            Bind<PurchaseItem>(OnPurchaseItem);
            Bind<BuyShip>(OnBuyShip);
            Bind<BuyDecoration>(OnBuyDecoration);
            Bind<BuyMastTheme>(OnBuyMastTheme);
            Bind<ChangeName>(OnChangeName);
            Bind<Boost>(OnBoost);
            Bind<RetryBoost>(OnRetryBoost);
            Bind<DailyRewardTimeLeap>(OnDailyRewardTimeLeap);
            Bind<BuyShopItem>(OnBuyShopItem);
        }

        /// <summary>
        /// The default bodies are empty, so any handler a subclass leaves alone does nothing with
        /// its message.
        /// </summary>
        protected virtual void OnPurchaseItem(Notifier notifier, PurchaseItem msg) { }
        protected virtual void OnBuyShip(Notifier notifier, BuyShip msg) { }
        protected virtual void OnBuyDecoration(Notifier notifier, BuyDecoration msg) { }
        protected virtual void OnBuyMastTheme(Notifier notifier, BuyMastTheme msg) { }
        protected virtual void OnChangeName(Notifier notifier, ChangeName msg) { }
        protected virtual void OnBoost(Notifier notifier, Boost msg) { }
        protected virtual void OnRetryBoost(Notifier notifier, RetryBoost msg) { }
        protected virtual void OnDailyRewardTimeLeap(Notifier notifier, DailyRewardTimeLeap msg) { }
        protected virtual void OnBuyShopItem(Notifier notifier, BuyShopItem msg) { }
    }
}
