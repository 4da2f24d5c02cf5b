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
    }
}
