using Engine.Framework;
using Message.Module.Play;

namespace Galrolio
{
    public class Play : Schema.Module.Play
    {
        protected override void OnTutorialNickName(Notifier notifier, TutorialNickName msg)
        {
            UserDataManager.Instance.UserName = msg.Name;
            UserDataManager.Instance.OnRefreshUserName();
        }
    }
}
