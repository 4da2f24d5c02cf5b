/*
 * Declares the Tool handlers as empty virtual methods and binds each message type in the
 * constructor. Galrolio.Tool overrides all nine to write the values into the user's data.
 */
using Engine.Framework;
using Message.Module.Tool;

namespace Schema.Module
{
    /// <summary>
    /// The Tool messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Tool : Engine.Framework.Module
    {
        protected Tool()
        {
            // Each Bind pairs one message type from Message.Module.Tool with the handler of the
            // same name.
            Bind<SetCash>(OnSetCash);
            Bind<SetGold>(OnSetGold);
            Bind<SetHonor>(OnSetHonor);
            Bind<SetMagicBeer>(OnSetMagicBeer);
            Bind<SetRudder>(OnSetRudder);
            Bind<SetTicket>(OnSetTicket);
            Bind<SetBlackRudder>(OnSetBlackRudder);
            Bind<CreateCharacter>(OnCreateCharacter);
            Bind<DeleteAccount>(OnDeleteAccount);
        }

        /// <summary>
        /// The default bodies are empty, so a subclass that skips a handler leaves that message
        /// with no effect.
        /// </summary>
        protected virtual void OnSetCash(Notifier notifier, SetCash msg) { }
        protected virtual void OnSetGold(Notifier notifier, SetGold msg) { }
        protected virtual void OnSetHonor(Notifier notifier, SetHonor msg) { }
        protected virtual void OnSetMagicBeer(Notifier notifier, SetMagicBeer msg) { }
        protected virtual void OnSetRudder(Notifier notifier, SetRudder msg) { }
        protected virtual void OnSetTicket(Notifier notifier, SetTicket msg) { }
        protected virtual void OnSetBlackRudder(Notifier notifier, SetBlackRudder msg) { }
        protected virtual void OnCreateCharacter(Notifier notifier, CreateCharacter msg) { }
        protected virtual void OnDeleteAccount(Notifier notifier, DeleteAccount msg) { }
    }
}
