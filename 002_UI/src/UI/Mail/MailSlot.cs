using UnityEngine;

namespace UI.Mail
{
    /// <summary>
    /// One mail in the list: its sender and text, marks for an attachment and for expiry, and a
    /// PvP report's replay.
    /// </summary>
    public class MailSlot : UI
    {
        [SerializeField]
        private UnityEngine.UI.Text titleText;
        [SerializeField]
        private UnityEngine.UI.Text messageText;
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
            titleText.text = Data.Sender;
            messageText.text = Data.Message;
            attachMark.SetActive(Data.Attach > 0 && Data.Type != Schema.Enums.Mail.Type.PvP);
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
