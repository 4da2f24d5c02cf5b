using Engine.Framework;
using Message.Module.PostBox;

namespace Galrolio
{
    public class PostBox : Schema.Module.PostBox
    {
        protected override void OnOpenMail(Notifier notifier, OpenMail msg)
        {
            global::UI.Mail.MailPanel.OnOpenMail(msg);
        }

        /// <summary>
        /// A new mail goes to its tab, shown at once when the mailbox is open.
        /// </summary>
        protected override void OnAddMail(Notifier notifier, AddMail msg)
        {
            UserDataManager.Instance.AddMail(msg.Mail);
            global::UI.Mail.MailPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.RefreshUI();
        }
    }
}
