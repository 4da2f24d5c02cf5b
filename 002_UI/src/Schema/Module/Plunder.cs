/*
 * Declares the Plunder handlers as empty virtual methods and binds each message type in the
 * constructor. A subclass overrides only those it needs.
 */
using Engine.Framework;
using Message.Module.Plunder;

namespace Schema.Module
{
    /// <summary>
    /// The Plunder messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Plunder : Engine.Framework.Module
    {
        protected Plunder()
        {
            Bind<TakeTreasure>(OnTakeTreasure);
            // Search, PersnalInfo, PersnalRanking and GuildRanking resolve to the
            // Message.Module.Plunder types through the using directive. They are not the Colosseum
            // types of the same names.
            Bind<Search>(OnSearch);
            Bind<PlunderStart>(OnPlunderStart);
            Bind<PlunderClear>(OnPlunderClear);
            Bind<UnderAttack>(OnUnderAttack);
            Bind<PersnalInfo>(OnPersnalInfo);
            Bind<PersnalRanking>(OnPersnalRanking);
            Bind<GuildRanking>(OnGuildRanking);
            Bind<PlunderArrive>(OnPlunderArrive);
        }

        /// <summary>
        /// The default bodies are empty, so any handler a subclass leaves alone does nothing with
        /// its message.
        /// </summary>
        protected virtual void OnTakeTreasure(Notifier notifier, TakeTreasure msg) { }
        protected virtual void OnSearch(Notifier notifier, Search msg) { }
        protected virtual void OnPlunderStart(Notifier notifier, PlunderStart msg) { }
        protected virtual void OnPlunderClear(Notifier notifier, PlunderClear msg) { }
        protected virtual void OnUnderAttack(Notifier notifier, UnderAttack msg) { }
        protected virtual void OnPersnalInfo(Notifier notifier, PersnalInfo msg) { }
        protected virtual void OnPersnalRanking(Notifier notifier, PersnalRanking msg) { }
        protected virtual void OnGuildRanking(Notifier notifier, GuildRanking msg) { }
        protected virtual void OnPlunderArrive(Notifier notifier, PlunderArrive msg) { }
    }
}
