using Engine.Framework;
using Message.Module.Social;

namespace Schema.Module
{
    /// <summary>
    /// The Social messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Social : Engine.Framework.Module
    {
        protected Social()
        {
            Bind<FriendList>(OnFriendList);
        }

        protected virtual void OnFriendList(Notifier notifier, FriendList msg) { }
    }
}
