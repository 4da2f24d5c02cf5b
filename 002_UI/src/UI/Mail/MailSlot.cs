using UnityEngine;

namespace UI.Mail
{
    /// <summary>
    /// One mail in the list: marks for an attachment and for expiry, and a PvP report's replay.
    /// </summary>
    public class MailSlot : UI
    {
        [SerializeField]
        private GameObject attachMark;
        [SerializeField]
        private GameObject expireMark;
        [SerializeField]
        private GameObject replayButton;

        public Schema.Data.Mail Data;

        public void Init(Schema.Data.Mail mail)
        {
            Data = mail;
            RefreshUI();
        }

        public override void RefreshUI()
        {
            attachMark.SetActive(Data.Attach > 0);
            expireMark.SetActive(Data.Expire);
            replayButton.SetActive(Data.Type == Schema.Enums.Mail.Type.PvP && Data.Attach > 0);
        }

        /// <summary>
        /// A PvP mail reports a fight and carries its replay's number: the server sends the fight,
        /// which plays.
        /// </summary>
        public void OnClickReplay()
        {
            Galrolio.Network.Write(new Message.Module.Synchronize.LoadReplay { No = Data.Attach }, true);
        }
    }
}
