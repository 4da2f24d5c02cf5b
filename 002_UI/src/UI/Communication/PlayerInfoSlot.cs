using System;
using Message.Module.Guild;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
    /// <summary>
    /// One player in a ranking, friend or guild list; slotType picks the line under the name. A
    /// tap opens the player's profile; an applicant's slot has accept and reject buttons.
    /// </summary>
    public class PlayerInfoSlot : global::UI.UI
    {
        public enum SlotType
        {
            ColosseumRanking,
            FriendList,
            GulidMember,
            PlunderRanking,
            WaitJoinList,
            WantedPointRanking
        }

        [SerializeField]
        private UIImageText levelImageText;
        [SerializeField]
        private Text nameText;
        [SerializeField]
        private Text subText;
        [SerializeField]
        private GameObject towButtonsParent;

        private SlotType slotType;

        public Data.User UserData;

        public void Init(SlotType slotType, Data.User userData)
        {
            this.slotType = slotType;
            UserData = userData;
            RefreshUI();
        }

        /// <summary>
        /// Rankings show the score, guild members their grade, other lists the last connection.
        /// </summary>
        public override void RefreshUI()
        {
            levelImageText.SetNum(UserData.Level);
            nameText.text = UserData.GetName();
            towButtonsParent.SetActive(slotType == SlotType.WaitJoinList);

            switch (slotType)
            {
                case SlotType.ColosseumRanking:
                    subText.text = UserData.ColoScore.ToString();
                    break;
                case SlotType.PlunderRanking:
                    subText.text = UserData.PlunderScore.ToString();
                    break;
                case SlotType.WantedPointRanking:
                    subText.text = UserData.WantedPoint.ToString();
                    break;
                case SlotType.GulidMember:
                    subText.text = Metadata.Text.GetEnumMetatext(UserData.GuildMemberGrade).GetText();
                    break;
                default:
                    subText.text = UserData.LastConnect == 0 ? string.Empty : Metadata.Text.GetLastTimeString(new DateTime(UserData.LastConnect));
                    break;
            }
        }

        public void OnClick()
        {
            UIManager.Instance.Show<PlayerInfoPanel>().Init(UserData, this);
        }

        /// <summary>
        /// Buttons are numbered from 1: an applicant is accepted with 1 and rejected with 2.
        /// </summary>
        public void OnClickButton(int buttonNum)
        {
            if (slotType != SlotType.WaitJoinList)
                return;

            switch (buttonNum)
            {
                case 1:
                    Galrolio.Network.Write(new AcceptJoin { Target = UserData.Idx }, true);
                    break;
                case 2:
                    Galrolio.Network.Write(new RejectJoin { Target = UserData.Idx }, true);
                    break;
            }
        }
    }
}
