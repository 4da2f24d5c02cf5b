using System.Collections.Generic;
using UnityEngine;

namespace UI.Mail
{
    /// <summary>
    /// One tab of the mail panel: the mails of one kind, each shown in a slot keyed by its UID.
    /// </summary>
    public class MailPanelTap
    {
        protected MailPanel mainPanel;

        public IDictionary<int, Schema.Data.Mail> MailList;
        public Dictionary<int, MailSlot> SlotList = new Dictionary<int, MailSlot>();

        public virtual void Init(MailPanel mainPanel, IDictionary<int, Schema.Data.Mail> mailList)
        {
            this.mainPanel = mainPanel;
            MailList = mailList;
        }

        /// <summary>
        /// Makes a slot for each mail that has none, redraws the others and drops the slots of
        /// mails no longer in the list.
        /// </summary>
        public virtual void Refresh()
        {
            foreach (int uid in new List<int>(SlotList.Keys))
            {
                if (!MailList.ContainsKey(uid))
                {
                    RemoveSlot(uid);
                }
            }

            foreach (KeyValuePair<int, Schema.Data.Mail> pair in MailList)
            {
                MailSlot slot;
                if (SlotList.TryGetValue(pair.Key, out slot))
                {
                    slot.RefreshUI();
                    continue;
                }

                slot = mainPanel.CreateSlot();
                slot.Init(pair.Value);
                SlotList.Add(pair.Key, slot);
            }
        }

        public virtual void Remove(int uid)
        {
            MailList.Remove(uid);
            RemoveSlot(uid);
        }

        /// <summary>
        /// The UID of the first mail that has not expired, or 0 when there is none.
        /// </summary>
        public virtual int GetFirstMailUID()
        {
            foreach (KeyValuePair<int, Schema.Data.Mail> pair in MailList)
            {
                if (!pair.Value.Expire)
                {
                    return pair.Value.UID;
                }
            }

            return 0;
        }

        public void Close()
        {
            foreach (int uid in new List<int>(SlotList.Keys))
            {
                RemoveSlot(uid);
            }
        }

        private void RemoveSlot(int uid)
        {
            MailSlot slot;
            if (SlotList.TryGetValue(uid, out slot))
            {
                Object.Destroy(slot.gameObject);
                SlotList.Remove(uid);
            }
        }
    }
}
