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

        // The recharge bought on the defeat screen: full gunpowder, and the battle goes on.
        protected override void OnGunpowerRecharge(Notifier notifier, GunpowerRecharge msg)
        {
            UserDataManager.Instance.IncGunpowder(UserDataManager.Instance.MaxGunpowder);
            if (Scene.InGameScene.Instance != null)
            {
                Scene.InGameScene.Instance.ResumeBattle();
            }
        }
    }
}
