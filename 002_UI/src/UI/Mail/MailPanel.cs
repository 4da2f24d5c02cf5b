/*
 * Builds three tabs, each over one of the player's mail dictionaries, and switches between them,
 * closing the old tab before refreshing the new one. Opening mail is a round trip. OnClickOpen
 * records the uid and writes the request, and the static OnOpenMail removes that mail from the
 * current tab on success. openingUID allows only one open request at a time.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UI.Mail
{
    /// <summary>
    /// The mailbox: tabs for normal, battle and plunder mail over the player's mail lists, one
    /// tab's slots shown at a time.
    /// </summary>
    [UIManager.UIAtt("MailPanel")]
    public class MailPanel : UI
    {
        [SerializeField]
        private MailSlot slotPrefap;
        [SerializeField]
        private Transform listParent;

        /// <summary>
        /// Indexes 0, 1 and 2 are normal, battle and plunder mail, in the order Init adds them;
        /// OnClickTap indexes the list directly.
        /// </summary>
        private List<MailPanelTap> taps = new List<MailPanelTap>();
        public MailPanelTap CurTap;
        private int openingUID;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            OnClickClose();
        }

        public void Init()
        {
            taps.Clear();
            AddTap(new MailPanelTap(), UserDataManager.Instance.NormalMailDatas);
            AddTap(new MailPanelTap(), UserDataManager.Instance.PVPMailDatas);
            AddTap(new MailTapPlunder(), UserDataManager.Instance.PlunderMailDatas);
            // CurTap is cleared first, so the tab from an earlier Init is not closed once the list
            // is rebuilt.
            CurTap = null;
            OnClickTap(0);
        }

        private void AddTap(MailPanelTap tap, IDictionary<int, Schema.Data.Mail> mailList)
        {
            tap.Init(this, mailList);
            taps.Add(tap);
        }

        /// <summary>
        /// An index outside 0 to 2 throws from the list indexer.
        /// </summary>
        public void OnClickTap(int index)
        {
            if (CurTap != null)
            {
                CurTap.Close();
            }

            CurTap = taps[index];
            CurTap.Refresh();
        }

        public MailSlot CreateSlot()
        {
            return Instantiate(slotPrefap, listParent, false);
        }

        public override void RefreshUI()
        {
            if (CurTap != null)
            {
                CurTap.Refresh();
            }
        }

        /// <summary>
        /// Opens the tab's first mail that can be opened (0 is none); the server's reply takes it
        /// out of the tab.
        /// </summary>
        public void OnClickOpen()
        {
            int uid = CurTap.GetFirstMailUID();
            // While a request is in flight, openingUID is non-zero and further taps are ignored
            // until the reply arrives.
            if (uid == 0 || openingUID != 0)
            {
                return;
            }

            openingUID = uid;
            Galrolio.Network.Write(new Message.Module.PostBox.OpenMail { UID = uid }, true);
        }

        public static void OnOpenMail(Message.Module.PostBox.OpenMail msg)
        {
            MailPanel panel;
            // A reply is ignored when the panel is not open or no open request is pending.
            if (!UIManager.Instance.TryGetPanel(out panel) || panel.openingUID == 0)
            {
                return;
            }

            if (msg.Result == Message.Module.PostBox.OpenMail.ErrorCode.Success)
            {
                panel.CurTap.Remove(panel.openingUID);
            }
            // Cleared on every result, so after a failed open the player can try again.
            panel.openingUID = 0;
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<MailPanel>();
        }
    }
}
