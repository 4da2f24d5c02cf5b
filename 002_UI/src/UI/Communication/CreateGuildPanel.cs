using System;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
    /// <summary>
    /// Guild creation form: name, the level a player needs to join, and whether anyone may join
    /// at once. Create checks the name length and the gold, then calls the sender given to Init,
    /// which reads GuildName, UserJoinLevel and IsPublic.
    /// </summary>
    [UIManager.UIAtt("CreateGuildPanel")]
    public class CreateGuildPanel : UI
    {
        [SerializeField]
        private InputField nameInputField;
        [SerializeField]
        private Text joinLevelText;
        [SerializeField]
        private Toggle publicToggle;
        [SerializeField]
        private Text costText;

        private Action send;

        public string GuildName
        {
            get { return nameInputField.text.Trim(); }
        }

        public int UserJoinLevel { get; private set; }

        public bool IsPublic
        {
            get { return publicToggle.isOn; }
        }

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            OnClickCloseButton();
        }

        public void Init(Action send)
        {
            this.send = send;
            nameInputField.characterLimit = Config.StringLength.MaxGuildName;
            nameInputField.text = string.Empty;
            publicToggle.isOn = true;
            UserJoinLevel = 1;
            joinLevelText.text = UserJoinLevel.ToString();
            costText.text = Config.Guild.CreateGold.ToString();
        }

        /// <summary>
        /// step is +1 or -1 from the two arrow buttons. The join level stays between 1 and the highest user level in the table.
        /// </summary>
        public void OnClickJoinLevel(int step)
        {
            int maxLevel = Mathf.Max(1, TableDataManager.GetMetadatas<Metadata.UserLevel>().Count);
            UserJoinLevel = Mathf.Clamp(UserJoinLevel + step, 1, maxLevel);
            joinLevelText.text = UserJoinLevel.ToString();
        }

        public void OnClickCreate()
        {
            string name = GuildName;
            if (name.Length == 0 || name.Length < Config.StringLength.MinGuildName || name.Length > Config.StringLength.MaxGuildName)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 530);
                return;
            }

            if (UserDataManager.Instance.GameMoney < Config.Guild.CreateGold)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 4);
                return;
            }

            if (send != null)
            {
                send();
            }
        }

        public void OnClickCloseButton()
        {
            UIManager.Instance.Hide<CreateGuildPanel>();
        }
    }
}
