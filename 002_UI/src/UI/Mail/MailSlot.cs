using UnityEngine;

namespace UI.Mail
{
    /// <summary>
    /// One mail in the list: marks for an attachment and for expiry.
    /// </summary>
    public class MailSlot : UI
    {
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
            attachMark.SetActive(Data.Attach > 0);
            expireMark.SetActive(Data.Expire);
        }
    }
}
