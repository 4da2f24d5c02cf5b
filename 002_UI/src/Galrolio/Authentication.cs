/*
 * Handles the server's authentication messages: the version check, the login result, the account's
 * data, and a withdrawal and its cancel. A successful login keeps GUID and Idx and hands the user
 * number to AuthenticationManager. UserInfo then fills UserDataManager and sets OnLogin only at
 * its end. A duplicated login opens a notice that leads back to the title, while bad credentials
 * or a failure are only logged.
 */
using Engine.Framework;
using Message.Module.Authentication;

namespace Galrolio
{
    /// <summary>
    /// The session: GUID and Idx are what the server gave the account at the last login.
    /// </summary>
    public class Authentication : Schema.Module.Authentication
    {
        public static string GUID = string.Empty;
        public static int Idx;

        //버전 확인.
        protected override void OnEncript(Notifier notifier, Encript msg)
        {
            // VersionPassed becomes 1 when the server's list holds this build's
            // Application.version, and 2 when it does not.
            Scene.PatchScene.VersionPassed = msg.Versions.Contains(UnityEngine.Application.version) ? 1 : 2;
        }

        protected override void OnLogin(Notifier notifier, Login msg)
        {
            // The duplicate notice is opened only if it is not already showing, so its Ok listener
            // is added once.
            if (msg.Result == Login.ErrorCode.Duplicated_Login)
            {
                // the account plays elsewhere: the notice, whose Ok goes back to the title (wired once, as it opens)
                if (!UIManager.Instance.TryGetPanel(out UI.NoticeDuplicationPanel _))
                    UIManager.Instance.Show<UI.NoticeDuplicationPanel>().GetComponentInChildren<UnityEngine.UI.Button>().onClick.AddListener(AuthenticationManager.Instance.ToTitleScene);
                return;
            }
            if (msg.Result == Login.ErrorCode.Invalid_Credentials || msg.Result == Login.ErrorCode.Fail)
            {
                Network.Log("Login " + msg.Result);
                return;
            }

            // Any result other than the three handled codes counts as success; after a refused
            // login, GUID and Idx keep their earlier values.
            GUID = msg.GUID;
            Idx = msg.UserNo;
            AuthenticationManager.Instance.OnLogin(msg.UserNo);
        }

        /// <summary>
        /// The account's data, sent after the login; OnLogin lets PatchScene go on.
        /// </summary>
        protected override void OnUserInfo(Notifier notifier, UserInfo msg)
        {
            var user = UserDataManager.Instance;
            user.UserName = msg.Name;
            user.TutorialStep = msg.TutorialStep;
            user.TutorialStepCheck(msg.TutorialStep);
            user.SetUserLevel(msg.UserLevel);
            user.ExtensionCount = msg.ExtensionCount;
            user.SetCurrency(msg.Currency);

            foreach (var character in msg.Characters)
                user.AddCard(character, false);
            foreach (var slot in msg.TrainingSlots)
                user.AddTraningSlot(slot, false);
            foreach (var mail in msg.Mails)
                user.AddMail(mail);
            foreach (var trap in msg.Traps)
                user.SetTrapLv(trap.Id, trap.Level);
            foreach (var deco in msg.Decorations)
                user.SetDecoData(deco.Id, deco.Count);

            // Ships, themes and cannons are replaced whole rather than merged, so a later UserInfo
            // leaves none of the old entries behind.
            user.haveShips.Clear();
            user.haveShips.AddRange(msg.Ships);
            user.haveThemes.Clear();
            user.haveThemes.AddRange(msg.Themes);
            user.haveCannons.Clear();
            user.haveCannons.AddRange(msg.Cannons);

            // Every preset is stored before SeletPreset is called, so the selected slot is already
            // set; the deploy data is refreshed only when SeletPreset returns false.
            foreach (var preset in msg.Presets)
                user.SetPreset(preset.Slot, preset);
            if (!user.SeletPreset(msg.SelectedPresetSlot))
                user.OnRefreshShipDeployData();
            user.CurrentShipMatchDatas.SchemaData.PowerLevel = msg.CannonPower;
            user.CurrentShipMatchDatas.SchemaData.AccuracyLevel = msg.CannonAccuracy;
            user.CurrentShipMatchDatas.SchemaData.ImpactLevel = msg.CannonImpact;

            // This flag is set last, after all the account data above has been written.
            user.OnLogin = true;
        }

        protected override void OnWithdraw(Notifier notifier, Withdraw msg)
        {
            UserDataManager.Instance.Withdraw = true;
        }

        protected override void OnCancelWithdraw(Notifier notifier, CancelWithdraw msg)
        {
            AuthenticationManager.Instance.ToTitleScene();
        }
    }
}
