/*
 * Its constructor registers a handler for each of five Authentication message types; each default
 * handler does nothing.
 */
using Engine.Framework;
using Message.Module.Authentication;

namespace Schema.Module
{
    /// <summary>
    /// The Authentication messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Authentication : Engine.Framework.Module
    {
        protected Authentication()
        {
            // Each delegate is made from a virtual method on this object, so it calls the subclass
            // override even though the binding runs in the base constructor.
            Bind<Encript>(OnEncript);
            Bind<Login>(OnLogin);
            Bind<UserInfo>(OnUserInfo);
            Bind<Withdraw>(OnWithdraw);
            Bind<CancelWithdraw>(OnCancelWithdraw);
        }

        /// <summary>
        /// An empty body means a message with no override is handled by doing nothing.
        /// </summary>
        protected virtual void OnEncript(Notifier notifier, Encript msg) { }
        protected virtual void OnLogin(Notifier notifier, Login msg) { }
        protected virtual void OnUserInfo(Notifier notifier, UserInfo msg) { }
        protected virtual void OnWithdraw(Notifier notifier, Withdraw msg) { }
        protected virtual void OnCancelWithdraw(Notifier notifier, CancelWithdraw msg) { }
    }
}
