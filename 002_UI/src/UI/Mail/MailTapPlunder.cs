/*
 * Plunder tab of the mail panel; removing a mail refreshes its slot rather than deleting it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UI.Mail
{
    public class MailTapPlunder : MailPanelTap
    {
        public MailTapPlunder() { }

        public override void Refresh()
        {
            base.Refresh();
        }

        public override void Remove(int uid)
        {
            if (!SlotList.ContainsKey(uid)) return;

            SlotList[uid].RefreshUI();
        }

        /// <summary>
        /// Returns the UID of the first unexpired mail with a positive Attach value in MailList's
        /// enumeration order, or 0 when none qualifies.
        /// </summary>
        public override int GetFirstMailUID()
        {
            if (MailList.Count == 0) return 0;

            foreach (KeyValuePair<int, Schema.Data.Mail> pair in MailList)
            {
                if (pair.Value.Expire) continue;
                if (pair.Value.Attach == 0 || pair.Value.Attach < 0) continue;

                return pair.Value.UID;
            }

            return 0;
        }
    }
}
