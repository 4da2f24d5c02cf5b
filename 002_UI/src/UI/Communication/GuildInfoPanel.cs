using Galrolio;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
    /// <summary>
    /// Details of one guild. The join button shows only to a player without a guild who meets the
    /// guild's join level; the reply reaches the join tab, which lists the request. A member of
    /// the guild leaves it or renames it here.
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
        [SerializeField]
        private GameObject leaveButton;
        [SerializeField]
        private GameObject renameButton;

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
            bool own = Data.No != 0 && Data.No == UserDataManager.Instance.GuildData.No;
            leaveButton.SetActive(own);
            renameButton.SetActive(own);
        }

        /// <summary>
        /// The details panel of that guild and the community screen's slots of the player's own
        /// guild, when open, show its new details.
        /// </summary>
        public static void OnGuildChanged(int guildNo)
        {
            GuildInfoPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel) && panel.Data.No == guildNo)
            {
                panel.RefreshUI();
            }
            CommunicationPanel community;
            if (UIManager.Instance.TryGetPanel(out community))
            {
                community.RefreshUI();
            }
        }

        /// <summary>
        /// The reply takes the player back to the guild search (MemberGuildTap.CallbackLeaveGuildMsg).
        /// </summary>
        public void OnClickLeave()
        {
            Network.Write(new Message.Module.Guild.LeaveGuild(), true);
            OnClickClose();
        }

        /// <summary>
        /// The rename popup checks the new name and the fee, asks, and sends the rename.
        /// </summary>
        public void OnClickRename()
        {
            UIManager.Instance.Show<RenamePopup>().Init(RenamePopup.RenameType.Guild);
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
