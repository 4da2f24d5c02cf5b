/*
 * Passes each received friend list message to AuthenticationManager; no other Social message is
 * handled here.
 */
using Engine.Framework;
using Message.Module.Social;

namespace Galrolio
{
    public class Social : Schema.Module.Social
    {
        protected override void OnFriendList(Notifier notifier, FriendList msg)
        {
            AuthenticationManager.Instance.OnResponseFriendList(msg);
        }
    }
}
