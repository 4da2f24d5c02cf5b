/*
 * Declares an empty virtual handler for each Synchronize message type, covering refreshes,
 * rankings, rewards, currency, mission, chat, replay and wanted points. The constructor binds them
 * all. A subclass overrides only the handlers it reacts to, and the rest stay as no-ops.
 */
using Engine.Framework;
using Message.Module.Synchronize;

namespace Schema.Module
{
    /// <summary>
    /// The Synchronize messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Synchronize : Engine.Framework.Module
    {
        protected Synchronize()
        {
            // Each Bind pairs one message type from Message.Module.Synchronize with the handler of
            // the same name.
            Bind<RefreshRudder>(OnRefreshRudder);
            Bind<RefreshTicket>(OnRefreshTicket);
            // The black rudder refresh has its own message type, separate from RefreshRudder, and
            // so its own handler.
            Bind<RefreshBlackRudder>(OnRefreshBlackRudder);
            Bind<PersnalWantedRanking>(OnPersnalWantedRanking);
            Bind<PackageReward>(OnPackageReward);
            Bind<GetUserInfo>(OnGetUserInfo);
            Bind<Mission>(OnMission);
            Bind<Currency>(OnCurrency);
            Bind<GuildChat>(OnGuildChat);
            Bind<RewardDaily>(OnRewardDaily);
            Bind<RewardCoupon>(OnRewardCoupon);
            Bind<LoadReplay>(OnLoadReplay);
            Bind<RewardAchievement>(OnRewardAchievement);
            Bind<RewardAds>(OnRewardAds);
            Bind<RewardMission>(OnRewardMission);
            // WantedPoint and UpdateWantedPoint are separate types bound to separate handlers.
            Bind<WantedPoint>(OnWantedPoint);
            Bind<UpdateWantedPoint>(OnUpdateWantedPoint);
        }

        /// <summary>
        /// The default bodies are empty, so any handler a subclass leaves alone does nothing with
        /// its message.
        /// </summary>
        protected virtual void OnRefreshRudder(Notifier notifier, RefreshRudder msg) { }
        protected virtual void OnRefreshTicket(Notifier notifier, RefreshTicket msg) { }
        protected virtual void OnRefreshBlackRudder(Notifier notifier, RefreshBlackRudder msg) { }
        protected virtual void OnPersnalWantedRanking(Notifier notifier, PersnalWantedRanking msg) { }
        protected virtual void OnPackageReward(Notifier notifier, PackageReward msg) { }
        protected virtual void OnGetUserInfo(Notifier notifier, GetUserInfo msg) { }
        protected virtual void OnMission(Notifier notifier, Mission msg) { }
        protected virtual void OnCurrency(Notifier notifier, Currency msg) { }
        protected virtual void OnGuildChat(Notifier notifier, GuildChat msg) { }
        protected virtual void OnRewardDaily(Notifier notifier, RewardDaily msg) { }
        protected virtual void OnRewardCoupon(Notifier notifier, RewardCoupon msg) { }
        protected virtual void OnLoadReplay(Notifier notifier, LoadReplay msg) { }
        protected virtual void OnRewardAchievement(Notifier notifier, RewardAchievement msg) { }
        protected virtual void OnRewardAds(Notifier notifier, RewardAds msg) { }
        protected virtual void OnRewardMission(Notifier notifier, RewardMission msg) { }
        protected virtual void OnWantedPoint(Notifier notifier, WantedPoint msg) { }
        protected virtual void OnUpdateWantedPoint(Notifier notifier, UpdateWantedPoint msg) { }
    }
}
