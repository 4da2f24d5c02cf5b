using UnityEngine;

namespace UI.Mail
{
    /// <summary>
    /// One mail in the list: its sender and text, marks for an attachment and for expiry.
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
            attachMark.SetActive(Data.Attach > 0);
            expireMark.SetActive(Data.Expire);
        }
    }
}
