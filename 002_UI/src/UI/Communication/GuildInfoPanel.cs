using Galrolio;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
    /// <summary>
    /// Details of one guild. The join button shows only to a player without a guild who meets the
    /// guild's join level; the reply reaches the join tab, which lists the request.
    /// </summary>
    [UIManager.UIAtt("GuildInfoPanel")]
    public class GuildInfoPanel : UI
    {
        [SerializeField]
        private Text guildNameText;
        [SerializeField]
        private Text guildLevelText;
        [SerializeField]
        private Text masterNameText;
        [SerializeField]
        private Text joinLevelText;
        [SerializeField]
        private GameObject publicMark;
        [SerializeField]
        private GameObject joinButton;

        public Data.Guild Data;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            OnClickClose();
        }

        public void Init(Data.Guild guildData)
        {
            Data = guildData;
            RefreshUI();
        }

        public override void RefreshUI()
        {
            guildNameText.text = Data.Name;
            guildLevelText.text = Data.Level.ToString();
            masterNameText.text = Data.GetMasterName();
            joinLevelText.text = Data.JoinLevel.ToString() + " Lv";
            publicMark.SetActive(Data.IsPublic);
            joinButton.SetActive(CanJoin());
        }

        private bool CanJoin()
        {
            return UserDataManager.Instance.GuildData.No == 0 && UserDataManager.Instance.UserLevel >= Data.JoinLevel;
        }

        public void OnClickJoin()
        {
            if (!CanJoin())
            {
                return;
            }

            Network.Write(new Message.Module.Guild.RequestJoin { GuildNo = Data.No }, true);
            joinButton.SetActive(false);
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<GuildInfoPanel>();
        }
    }
}
