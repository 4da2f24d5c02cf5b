/*
 * Declares the Play handlers as empty virtual methods and binds each message type to one of them
 * in the constructor. A subclass reacts only to the messages whose handlers it overrides.
 */
using Engine.Framework;
using Message.Module.Play;

namespace Schema.Module
{
    /// <summary>
    /// The Play messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Play : Engine.Framework.Module
    {
        protected Play()
        {
            // Each Bind pairs one message type from Message.Module.Play with the handler of the
            // same name.
            Bind<TutorialNickName>(OnTutorialNickName);
            Bind<GunpowerRecharge>(OnGunpowerRecharge);
            Bind<WorldPvPStart>(OnWorldPvPStart);
            Bind<RegionStart>(OnRegionStart);
            Bind<RegionClear>(OnRegionClear);
            Bind<CoinModeClear>(OnCoinModeClear);
            Bind<WorldPvPClearEx>(OnWorldPvPClearEx);
            Bind<ExhibitionMatchStart>(OnExhibitionMatchStart);
        }

        /// <summary>
        /// The default bodies are empty, so any handler a subclass leaves alone does nothing with
        /// its message.
        /// </summary>
        protected virtual void OnTutorialNickName(Notifier notifier, TutorialNickName msg) { }
        protected virtual void OnGunpowerRecharge(Notifier notifier, GunpowerRecharge msg) { }
        protected virtual void OnWorldPvPStart(Notifier notifier, WorldPvPStart msg) { }
        protected virtual void OnRegionStart(Notifier notifier, RegionStart msg) { }
        protected virtual void OnRegionClear(Notifier notifier, RegionClear msg) { }
        protected virtual void OnCoinModeClear(Notifier notifier, CoinModeClear msg) { }
        protected virtual void OnWorldPvPClearEx(Notifier notifier, WorldPvPClearEx msg) { }
        protected virtual void OnExhibitionMatchStart(Notifier notifier, ExhibitionMatchStart msg) { }
    }
}
