using UnityEngine;

namespace UI
{
    /// <summary>
    /// Base of the panels that UIManager shows. A stackable panel takes the Escape key while it is
    /// the top one; by default Escape closes it.
    /// </summary>
    public class UI : MonoBehaviour
    {
        public virtual bool IsStackable()
        {
            return false;
        }

        /// <summary>
        /// False keeps Escape from reaching this panel or anything under it.
        /// </summary>
        public virtual bool CanEscape()
        {
            return true;
        }

        public virtual void OnClickEscape()
        {
            UIManager.Instance.Destory(this);
        }

        public virtual void RefreshUI()
        {
        }

        protected internal virtual void OnDestroy()
        {
            UIManager.Unregister(this);
        }
    }
}
