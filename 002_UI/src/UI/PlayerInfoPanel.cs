/*
 * Shows another player's profile (level, name, guild, colosseum and plunder stats, last login and
 * a captain coin) and offers guild and friendly-match actions on it. Init stores the user data and
 * an optional list slot, then Refresh redraws every widget, treating -1 in a field as "not
 * provided" and leaving that widget as it was. Button handlers either send a guild or play message
 * directly or open an OK/Cancel popup whose confirm callback sends it. The static OnRecieveMsg
 * finds an open panel, patches its Data from a server reply, then refreshes the slot and the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("PlayerInfoPanel")]
    public class PlayerInfoPanel : UI {
        [Header("Resource")]
        [SerializeField] private Sprite[] coloGradeBordSprites;
        [SerializeField] private Sprite[] coloGradeDecoSprites;
        [SerializeField] private Sprite[] coloGradeSprites;

        [SerializeField] [Header("Prefap")]
        private Image[] coloGradeBordImages;
        [SerializeField] private Image coloGradeDecoImage;
        [SerializeField] private Image coloGradeImage;

        [SerializeField] private Transform CaptinPirateCoinPos;
        [SerializeField] private UIImageText levelImageText;
        [SerializeField] private Text userNameText;
        [SerializeField] private GameObject guildParent;
        [SerializeField] private Text guildNameText;
        [SerializeField] private Text guildGradeText;
        [SerializeField] private Transform mainPirateCoinPos;
        [SerializeField] private Text coloWinCountText;
        [SerializeField] private Text coloScoreText;
        [SerializeField] private Text plunderScoreText;
        [SerializeField] private Text lastdateText;
        [SerializeField] private GameObject inviteButton;
        [SerializeField] private GameObject amityButton;

        [SerializeField] private GameObject guildGradeUpButton;
        [SerializeField] private GameObject guildGradeDownButton;
        [SerializeField] private GameObject memberDropButton;

        /// <summary>
        /// Both Refresh and the action handlers read this, so it must be set through Init before
        /// Refresh or any click handler runs.
        /// </summary>
        public Data.User Data;

        /// <summary>
        /// Created the first time captain data is present, then reused by later refreshes rather
        /// than created again.
        /// </summary>
        private UICoin2D coin;

        private global::UI.Communication.PlayerInfoSlot connectedSlot;

        public override bool IsStackable() { return true; }
        public override void OnClickEscape()
        {
            OnClickClose();
        }

        /// <summary>
        /// Passing null for createSlot keeps any slot linked by an earlier call, so the list entry
        /// keeps being refreshed.
        /// </summary>
        public void Init(Data.User data, global::UI.Communication.PlayerInfoSlot createSlot = null) {
            Data = data;
            if(createSlot != null) {
                connectedSlot = createSlot;
            }
            Refresh();
        }
        public void Refresh() {
            if (connectedSlot != null) {
                connectedSlot.RefreshUI();
            }
            ResourceManagerNew.Instance.Load(Data);
            if(Data.Level != -1) { 
                levelImageText.SetNum(Data.Level);
            }
            userNameText.text = Data.GetName();

            // GuildNo 0 means the player has no guild, so the guild row is hidden; -1 or an
            // invalid grade means guild info was not sent.
            if (Data.GuildNo != -1 && Data.GuildMemberGrade != Schema.Enums.GuildGrade.Type._Invalid) {
                if (Data.GuildNo == 0) {
                    guildParent.SetActive(false);
                    guildNameText.enabled = false;
                    guildGradeText.enabled = false;
                }
                else {
                    guildParent.SetActive(true);
                    guildNameText.enabled = true;
                    guildGradeText.enabled = true;
                    guildNameText.text = Data.GuildName;
                    guildGradeText.text = Metadata.Text.GetEnumMetatext(Data.GuildMemberGrade).GetText();
                }
            }
            else {
                guildParent.SetActive(false);
            }
            
            if (Data.LastConnect != 0) { 
                // LastConnect is passed to the DateTime constructor as a tick count.
                lastdateText.text = Metadata.Text.GetLastTimeString(new System.DateTime(Data.LastConnect));
            }

            if (Data.CaptinPirateData != null) {
                if (coin == null)
                    coin = UIManager.Instance.Create<UICoin2D>(CaptinPirateCoinPos);
                coin.Init(Data.CaptinPirateData, true);
            }

            if (Data.ColoWin != -1) { 
                coloWinCountText.text = Data.ColoWin.ToString();
            }
            if (Data.ColoScore != -1) { 
                coloScoreText.text = Data.ColoScore.ToString();
                // The sprite arrays are indexed by badge.Id, so each must hold more entries than
                // the largest grade Id.
                var badge = Metadata.Colosseum.GetGradeByScore(Data.ColoScore);
                for (var i = 0; i < coloGradeBordImages.Length; i++) {
                    coloGradeBordImages[i].sprite = coloGradeBordSprites[badge.Id];
                }
                coloGradeDecoImage.sprite = coloGradeDecoSprites[badge.Id];
                coloGradeImage.sprite = coloGradeSprites[badge.Id];
            }

            if (Data.PlunderScore != -1) { 
                plunderScoreText.text = Data.PlunderScore.ToString();
            }

            if (Data.GuildNo == -1) {
                inviteButton.SetActive(false);
            }
            else {
                // The invite shows only when the target has no guild, the local guild data has
                // arrived and the local player belongs to a guild.
                inviteButton.SetActive(Data.GuildNo == 0 && UserDataManager.Instance.IsGuildDataReceived && UserDataManager.Instance.GuildData.No != 0);
            }

            if (Data.Idx == -1) {
                amityButton.SetActive(false);
            }
            else {
                // The friendly-match button is hidden on the local player's own profile.
                amityButton.SetActive(Data.Idx != UserDataManager.Instance.UserIdx);
            }
            // 길드 등급
            guildGradeUpButton.SetActive(false);
            // All three management buttons are hidden first, so any early return below leaves them
            // hidden.
            guildGradeDownButton.SetActive(false);
            memberDropButton.SetActive(false);

            // 아래 조건에 해당하지 않으면 변경 불가
            if (UserDataManager.Instance.IsGuildDataReceived == false ||
                UserDataManager.Instance.GuildData.No == 0 ||
                UserDataManager.Instance.GuildData.No != Data.GuildNo) {
                return;
            }

            // Smaller enum values are higher ranks here, so the viewer must be DeputyCaptin or
            // above and strictly outrank the target.
            if (UserDataManager.Instance.GuildMemberGrade <= Schema.Enums.GuildGrade.Type.DeputyCaptin &&
                UserDataManager.Instance.GuildMemberGrade < Data.GuildMemberGrade) {
                // 선장은 대항해사도 변경가능
                if (UserDataManager.Instance.GuildMemberGrade == Schema.Enums.GuildGrade.Type.Captin ||
                    UserDataManager.Instance.GuildMemberGrade < Data.GuildMemberGrade - 1) {
                    // Apart from the captain, the viewer needs a value at least two below the
                    // target's, so the promoted grade stays below the viewer's own; with viewer 1
                    // and target 2, 1 < 1 fails and no button appears.
                    guildGradeUpButton.SetActive(true);
                }

                // 기간병까지만 다운시킬수 있다
                if (Data.GuildMemberGrade < Schema.Enums.GuildGrade.Type.Sailor) {
                    // Members ranked above Sailor can be demoted one step; a Sailor or anyone
                    // lower gets the kick button instead.
                    guildGradeDownButton.SetActive(true);
                }
                else {
                    memberDropButton.SetActive(true);
                }
            }
        }

        public void OnClickInviteGuild() {
            var msg = new Message.Module.Guild.RequestInvite();
            msg.Target = Data.Idx;

            Galrolio.Network.Write(msg, true);
        }

        public void OnClickAmity()
        {
            // Index 0 is the confirm button, so StartAmity runs only after the player accepts.
            var popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOkCancel);
            popup.SetText(0, Enums.TextCategory.System, 548);
            popup.AddButtonEvent(0, StartAmity, true);
        }

        // 길드 계급 상승
        public void OnClickGuildGradeUp() {
            // 대항해사
            if (Data.GuildMemberGrade == Schema.Enums.GuildGrade.Type.DeputyCaptin) {
                // Promoting a DeputyCaptin hands over the captaincy, which goes through the
                // confirm popup and a Mandate message rather than a grade update.
                var popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOkCancel);
                popup.SetText(0, Enums.TextCategory.System, 494);
                popup.AddButtonEvent(0, SendMandateMsg, true);
            }
            else {
                var msg = new Message.Module.Guild.UpdateMemberGrade();
                msg.Target = Data.Idx;
                // A Recruit moves up two enum steps at once; every other grade moves up one.
                if (Data.GuildMemberGrade == Schema.Enums.GuildGrade.Type.Recruit)
                    msg.Type = Data.GuildMemberGrade - 2;
                else
                    msg.Type = Data.GuildMemberGrade - 1;

                Galrolio.Network.Write(msg, true);
            }
        }

        void SendMandateMsg()
        {
            var msg = new Message.Module.Guild.Mandate();
            msg.MemberIdx = Data.Idx;

            Galrolio.Network.Write(msg, true);
        }

        // 길드 계급 하락
        public void OnClickGuildGradeDown() {
            var msg = new Message.Module.Guild.UpdateMemberGrade();
            msg.Target = Data.Idx;
            // Adding 1 moves the target one rank lower; Refresh only shows this button for grades
            // above Sailor.
            msg.Type = Data.GuildMemberGrade + 1;

            Galrolio.Network.Write(msg, true);
        }

        public void OnClickMemberDropButton() {
            var popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOkCancel);
            popup.SetText(0, Enums.TextCategory.System, 495);
            popup.AddButtonEvent(0, SendMemberDropMsg, true);
        }

        public void SendMemberDropMsg()
        {
            var msg = new Message.Module.Guild.DropMember();
            msg.DropMemberIdx = Data.Idx;

            Galrolio.Network.Write(msg, true);
        }

        /// <summary>
        /// 서버에서 특정 메시지를 받았을때, PlayerInfoPanel의 존재 여부를 체크하고 오퍼레이션을 진행
        /// </summary>
        /// <param name="msgObject">서버로부터 받은 객체</param>
        public static void OnRecieveMsg(object msgObject) {
            PlayerInfoPanel panel;
            // Returns without doing anything if no PlayerInfoPanel is open.
            if (!UIManager.Instance.TryGetPanel<PlayerInfoPanel>(out panel))
                return;

            if (msgObject is Message.Module.Guild.UpdateMemberGrade) {
                global::UI.Popup.DefualtPopupStyle popup;
                // The new grade is taken from the server reply, not from the value sent in
                // OnClickGuildGradeUp or OnClickGuildGradeDown.
                panel.Data.GuildMemberGrade = (msgObject as Message.Module.Guild.UpdateMemberGrade).Type;
                popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk);
                popup.SetText(0, Enums.TextCategory.System, 567);
            }

            // 선장 권한 받음
            if (msgObject is Message.Module.Guild.Mandate) {
                panel.Data.GuildMemberGrade = Schema.Enums.GuildGrade.Type.Captin;
            }

            // The linked slot is refreshed before the panel redraws with the patched Data.
            if (panel.connectedSlot != null) {
                panel.connectedSlot.RefreshUI();
            }
            panel.Refresh();
        }

        private void StartAmity() {
            // Takes the name from the label that Refresh filled in, so Refresh must already have
            // run.
            GlobalSave.Instance.friendExhibitionName = userNameText.text;
            var msg = new Message.Module.Play.ExhibitionMatchStart();
            msg.Idx = Data.Idx;
            msg.Type = Schema.Enums.PvP.Type.Friendly;
            Galrolio.Network.Write(msg, true);
        }

        public void OnClickClose() {
            // The panel is hidden only from the animation's completion callback, so it stays
            // visible while the animation plays.
            SyncAnimation.OnCloseAnim(gameObject, Close);
        }

        void Close() {
            UIManager.Instance.Hide<PlayerInfoPanel>();
        }
    }
}
