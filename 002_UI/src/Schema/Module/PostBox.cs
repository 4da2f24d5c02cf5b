using Engine.Framework;
using Message.Module.PostBox;

namespace Schema.Module
{
    /// <summary>
    /// The PostBox messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class PostBox : Engine.Framework.Module
    {
        protected PostBox()
        {
            Bind<OpenMail>(OnOpenMail);
            Bind<AddMail>(OnAddMail);
        }

        protected virtual void OnOpenMail(Notifier notifier, OpenMail msg) { }
        protected virtual void OnAddMail(Notifier notifier, AddMail msg) { }
    }
}
