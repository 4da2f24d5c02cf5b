/*
 * Declares the Colosseum handlers as empty virtual methods and binds each message type to one of
 * them in the constructor, so a subclass overrides only what it reacts to.
 */
using Engine.Framework;
using Message.Module.Colosseum;

namespace Schema.Module
{
    /// <summary>
    /// The Colosseum messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Colosseum : Engine.Framework.Module
    {
        protected Colosseum()
        {
            // Each Bind pairs a message type with its handler; a handler left unoverridden does
            // nothing.
            Bind<PersnalInfo>(OnPersnalInfo);
            Bind<PersnalRanking>(OnPersnalRanking);
            Bind<GuildRanking>(OnGuildRanking);
            Bind<Search>(OnSearch);
            Bind<Clear>(OnClear);
        }

        protected virtual void OnPersnalInfo(Notifier notifier, PersnalInfo msg) { }
        protected virtual void OnPersnalRanking(Notifier notifier, PersnalRanking msg) { }
        protected virtual void OnGuildRanking(Notifier notifier, GuildRanking msg) { }
        protected virtual void OnSearch(Notifier notifier, Search msg) { }
        protected virtual void OnClear(Notifier notifier, Clear msg) { }
    }
}
