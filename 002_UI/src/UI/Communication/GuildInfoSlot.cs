/*
 * Shows one guild as a list entry and sends the guild requests tied to its buttons. Init stores
 * the slot type and guild data, adds the slot to the CommunicationPanel's playerGuildSlots when
 * the guild is the player's own, and then calls RefreshUI. RefreshUI sets the border sprites, the
 * name and the level, then switches on the slot type to one of six layout methods. OnClickButton
 * sends a button number to a per-type handler, and OnClick opens the guild's detail panel. Call
 * Init before RefreshUI or either click handler, because all of them read GuildData.
 */
using UI;
using UnityEngine;
using UnityEngine.UI;
using Message.Module.Guild;
using Message;
using System;
using Galrolio;
using Util;

namespace UI.Communication
{
    public class GuildInfoSlot : global::UI.UI
    {
        /// <summary>
        /// Picks both the layout built in RefreshUI and the button handler used by OnClickButton;
        /// the two ranking values have a layout but no button handler.
        /// </summary>
        public enum SlotType
        {
            Join,
            WaitJoin,
            Invite,
            GulidMember,
            ColosseumRanking,
            PlunderRanking
        }
        /// <summary>
        /// The "ones" pair is used when the slot's guild number equals the player's guild number,
        /// the "other" pair for every other guild.
        /// </summary>
        [Header("Resource")]
        [SerializeField]
        private Sprite onesMainBorderSprite;
        [SerializeField]
        private Sprite onesSubBorderSprite;

        [SerializeField]
        private Sprite otherMainBorderSprite;
        [SerializeField]
        private Sprite otherSubBorderSprite;

        /// <summary>
        /// Both arrays are indexed by rank minus one for ranks 1 to 3, so each needs at least three
        /// entries.
        /// </summary>
        [SerializeField]
        private Sprite[] rankerSubBorderSprites;
        [SerializeField]
        private Sprite[] trophySprites;

        [Header("Prefap")]
        [SerializeField]
        private Image mainBorderImage;
        [SerializeField]
        private Image subBorderImage;

        [SerializeField]
        private GameObject leftBordParent;
        [SerializeField]
        private UIImageText rankImageText;
        [SerializeField]
        private GameObject noneRankImage;
        [SerializeField]
        private Image mainRankImage;

        [SerializeField]
        private UIImageText guildLevelImageText;
        [SerializeField]
        private Text guildNameText;
        [SerializeField]
        private TableText subNameNoticeTableText;
        [SerializeField]
        private Text subNameText;

        [SerializeField]
        private GameObject rightTextSetParent;
        [SerializeField]
        private TableText rightSubstringText;
        [SerializeField]
        private Text rightText;

        [SerializeField]
        private GameObject oneButtonsParent;
        [SerializeField]
        private TableText oneButtonTableText;

        [SerializeField]
        private GameObject towButtonsParent;
        [SerializeField]
        private TableText[] towButtonTableTexts;

        [SerializeField]
        private GameObject scoreParent;
        [SerializeField]
        private Text scoreText;

        /// <summary>
        /// Set only in Init; RefreshUI and OnClickButton both switch on it.
        /// </summary>
        private SlotType slotType;

        public Data.Guild GuildData;

        public void Init(GuildInfoSlot.SlotType slotType, Data.Guild guildData)
        {
            this.slotType = slotType;
            this.GuildData = guildData;

            CommunicationPanel communicationPanel;
            // Guilds are matched by No, not by name; if the panel can't be found, the slot is
            // shown but not added to the panel's list.
            if ((UserDataManager.Instance.GuildData.No == guildData.No) && UIManager.Instance.TryGetPanel<CommunicationPanel>(out communicationPanel))
            {
				communicationPanel.playerGuildSlots.Add (this);
            }

            RefreshUI();
        }

		/// <summary>
		/// Refreshs the user interface.
		/// </summary>
        public override void RefreshUI()
        {
            // This border step runs before the per-type layout, so the ranking layouts can replace
            // subBorderImage for ranks 1 to 3 afterwards.
            if (UserDataManager.Instance.GuildData.No == GuildData.No)
            {
                mainBorderImage.sprite = onesMainBorderSprite;
                subBorderImage.sprite = onesSubBorderSprite;
            }
            else
            {
                mainBorderImage.sprite = otherMainBorderSprite;
                subBorderImage.sprite = otherSubBorderSprite;
            }

            guildNameText.text = GuildData.Name;
            guildLevelImageText.SetNum(GuildData.Level);

            // Each layout method sets only some child objects; any object it leaves alone keeps
            // the active state it already had.
            switch (slotType)
            {
                case SlotType.Join:
                    InitJoin();
                    break;
                case SlotType.WaitJoin:
                    InitWaitJoin();
                    break;
                case SlotType.Invite:
                    InitInvite();
                    break;
                case SlotType.GulidMember:
                    InitGulidMember();
                    break;
                case SlotType.ColosseumRanking:
                    InitColosseumRanking();
                    break;
                case SlotType.PlunderRanking:
                    InitPlunderRanking();
                    break;
            }
        }

        /// <summary>
        /// Inits the gulid member.
        /// </summary>
        private void InitGulidMember()
        {
            // The member layout shows one button, labelled Information, and hides the rank area
            // and the right-hand text.
            leftBordParent.SetActive(false);

            oneButtonsParent.SetActive(true);
            oneButtonTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.Information);

            mainRankImage.gameObject.SetActive(false);
            noneRankImage.SetActive(false);
            rankImageText.gameObject.SetActive(false);

            rightTextSetParent.SetActive(false);

            subNameNoticeTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.GuildMaster);
            subNameText.text = GuildData.GetMasterName();
        }

        /// <summary>
        /// Button 1 does the same as OnClick: it opens GuildInfoPanel with this guild and sends a
        /// GuildInfomation request for its number. Button 2 and any other number do nothing.
        /// </summary>
        private void InitGulidMemberButton(int buttonNum)
        {
            switch (buttonNum)
            {
                case 1:
                    var guildInfoPanel = UIManager.Instance.Show<GuildInfoPanel>();
                    guildInfoPanel.Init(GuildData);
                    Network.Write(new GuildInfomation { GuildNo = GuildData.No }, true);
                    break;
                case 2:
                    break;
            }
		}

		/// <summary>
		/// Inits the join.
		/// </summary>
        private void InitJoin()
        {
            leftBordParent.SetActive(false);

            mainRankImage.gameObject.SetActive(false);
            noneRankImage.SetActive(false);
            rankImageText.gameObject.SetActive(false);

            rightTextSetParent.SetActive(true);
            // Text is red when the player is below the guild's join level and light blue
            // otherwise. For example, UserLevel 9 with JoinLevel 10 gives red.
            if (UserDataManager.Instance.UserLevel < GuildData.JoinLevel)
            {
                rightSubstringText.Text.color = Color.red;
                rightText.color = Color.red;
            }
            else
            {
                rightSubstringText.Text.color = new Color(0, 0.835f, 1);
                rightText.color = new Color(0, 0.835f, 1);
            }

            rightSubstringText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.RecommendedLevel);
            // A JoinLevel of 15 shows as "15 Lv".
            rightText.text = GuildData.JoinLevel.ToString() + " Lv";

            subNameNoticeTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.GuildMaster);
            subNameText.text = GuildData.GetMasterName();

            // The same level test hides the button. A player at level 9 for a level 10 guild gets
            // no Join or Apply button, so JoinButton can't be reached from this slot.
            if (UserDataManager.Instance.UserLevel < GuildData.JoinLevel)
            {
                oneButtonsParent.SetActive(false);
            }
            else
            {
                oneButtonsParent.SetActive(true);
                // Only the label differs. Both Join for a public guild and Apply for a private one
                // lead to the same RequestJoin message in JoinButton.
                if (GuildData.IsPublic)
                {
                    oneButtonTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.Join);
                }
                else
                {
                    oneButtonTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.Apply);
                }
            }
        }

        /// <summary>
        /// Button 1 sends RequestJoin carrying this guild's number; no local state changes here.
        /// </summary>
        private void JoinButton(int buttonNum)
        {
            switch (buttonNum)
            {
                case 1:
                    Message.Module.Guild.RequestJoin requestJoin = new Message.Module.Guild.RequestJoin();
                    requestJoin.GuildNo = GuildData.No;
                    Network.Write(requestJoin, true);
                    break;
                case 2:
                    break;
            }
        }

		/// <summary>
		/// Inits the wait join.
		/// </summary>
        private void InitWaitJoin()
        {
            leftBordParent.SetActive(false);

            oneButtonsParent.SetActive(true);

            mainRankImage.gameObject.SetActive(false);
            noneRankImage.SetActive(false);
            rankImageText.gameObject.SetActive(false);

            rightTextSetParent.SetActive(false);

            // The single button reads WaitForApproval, but pressing it runs WaitJoinButton, which
            // sends a cancel request.
            oneButtonTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.WaitForApproval);

            subNameNoticeTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.GuildMaster);
            subNameText.text = GuildData.GetMasterName();
        }

        /// <summary>
        /// Button 1 sends CancelJoinGuild for this guild's number; button 2 and other numbers do
        /// nothing.
        /// </summary>
        private void WaitJoinButton(int buttonNum)
        {
            switch (buttonNum)
            {
                case 1:
                    Message.Module.Guild.CancelJoinGuild cancelJoinGuild = new Message.Module.Guild.CancelJoinGuild();
                    cancelJoinGuild.GuildNo = GuildData.No;
                    Network.Write(cancelJoinGuild, true);
                    break;
                case 2:
                    break;
            }
        }
		    
		/// <summary>
		/// Inits the invite.
		/// </summary>
        private void InitInvite()
        {
            leftBordParent.SetActive(false);

            // The invite layout uses the two-button group and never sets rightTextSetParent
            // active, so the level text shows only if that parent is already active.
            towButtonsParent.SetActive(true);

            mainRankImage.gameObject.SetActive(false);
            noneRankImage.SetActive(false);
            rankImageText.gameObject.SetActive(false);

            rightSubstringText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.RecommendedLevel);
            rightText.text = GuildData.JoinLevel.ToString() + " Lv";

            subNameNoticeTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.Text_InviteUser);
            // Here the sub-name row shows the inviter, not the guild master.
            subNameText.text = GuildData.GetInviterName();

            // Label 0 reads Join when the guild is public or the inviter's grade is GuildMaster or
            // SubGuildMaster, and Apply otherwise. towButtonTableTexts needs at least two entries,
            // because index 1 is set below.
            if (GuildData.IsPublic || GuildData.InviterGade == Schema.Enums.GuildGrade.Type.GuildMaster || GuildData.InviterGade == Schema.Enums.GuildGrade.Type.SubGuildMaster)
            {
                towButtonTableTexts[0].Init(Enums.TextCategory.System, (int)Enums.SystemTableText.Join);
            }
            else
            {
                towButtonTableTexts[0].Init(Enums.TextCategory.System, (int)Enums.SystemTableText.Apply);
            }
            towButtonTableTexts[1].Init(Enums.TextCategory.System, (int)Enums.SystemTableText.Reject);
        }

        /// <summary>
        /// Button 1 accepts the invite and button 2 rejects it; each sends a message carrying this
        /// guild's number.
        /// </summary>
        private void InviteButton(int buttonNum)
        {
            switch (buttonNum)
            {
                case 1:

                    AcceptInvite acceptInvite = new AcceptInvite();
                    acceptInvite.GuildNo = GuildData.No;
                    // The player's local guild name is overwritten before the accept is sent, so
                    // it changes whether or not the server later approves.
                    UserDataManager.Instance.GuildData.Name = GuildData.Name;
                    Network.Write(acceptInvite, true);
                    break;
                case 2:
                    RejectInvite rejectInvite = new RejectInvite();
                    rejectInvite.GuildNo = GuildData.No;
                    Network.Write(rejectInvite, true);
                    break;
            }
        }

        private void InitColosseumRanking()
        {
            leftBordParent.SetActive(true);

            rightTextSetParent.SetActive(false);
            scoreParent.SetActive(true);

            // Rank 0 or below shows the no-rank image, ranks 1 to 3 show a trophy, and rank 4 and
            // above shows the number. Rank 2 uses trophySprites[1] and rankerSubBorderSprites[1];
            // rank 7 shows 7 through rankImageText.
            if (GuildData.ColoRanking <= 0)
            {
                mainRankImage.gameObject.SetActive(false);
                noneRankImage.SetActive(true);
                rankImageText.gameObject.SetActive(false);
            }
            else if (GuildData.ColoRanking < 4)
            {
                mainRankImage.gameObject.SetActive(true);
                noneRankImage.SetActive(false);
                rankImageText.gameObject.SetActive(false);

                mainRankImage.sprite = trophySprites[GuildData.ColoRanking - 1];
                // This replaces the sub border chosen in RefreshUI, so top-three rows use a
                // rank-specific border even for the player's own guild.
                subBorderImage.sprite = rankerSubBorderSprites[GuildData.ColoRanking - 1];
            }
            else
            {
                mainRankImage.gameObject.SetActive(false);
                noneRankImage.SetActive(false);
                rankImageText.gameObject.SetActive(true);
                rankImageText.SetNum(GuildData.ColoRanking);
            }

            // The score always shows, even when the no-rank image is visible.
            scoreText.text = GuildData.ColoScore.ToString();

            subNameNoticeTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.GuildMaster);
            subNameText.text = GuildData.GetMasterName();
        }

        /// <summary>
        /// Follows the same rank rules and thresholds as InitColosseumRanking, but reads
        /// PlunderRanking and PlunderScore.
        /// </summary>
        private void InitPlunderRanking()
        {
            leftBordParent.SetActive(true);

            rightTextSetParent.SetActive(false);
            scoreParent.SetActive(true);

            if (GuildData.PlunderRanking <= 0)
            {
                mainRankImage.gameObject.SetActive(false);
                noneRankImage.SetActive(true);
                rankImageText.gameObject.SetActive(false);
            }
            else if (GuildData.PlunderRanking < 4)
            {
                mainRankImage.gameObject.SetActive(true);
                noneRankImage.SetActive(false);
                rankImageText.gameObject.SetActive(false);

                mainRankImage.sprite = trophySprites[GuildData.PlunderRanking - 1];
                subBorderImage.sprite = rankerSubBorderSprites[GuildData.PlunderRanking - 1];
            }
            else
            {
                mainRankImage.gameObject.SetActive(false);
                noneRankImage.SetActive(false);
                rankImageText.gameObject.SetActive(true);
                rankImageText.SetNum(GuildData.PlunderRanking);
            }

            scoreText.text = GuildData.PlunderScore.ToString();

            subNameNoticeTableText.Init(Enums.TextCategory.System, (int)Enums.SystemTableText.GuildMaster);
            subNameText.text = GuildData.GetMasterName();
        }

        /// <summary>
        /// The button number is passed on unchanged. Each handler acts on 1 and at most 2, so other
        /// numbers do nothing, and ranking slots ignore every button press.
        /// </summary>
        public void OnClickButton(int buttonNum)
        {
            switch (slotType)
            {
                case SlotType.Join:
                    JoinButton(buttonNum);
                    break;
                case SlotType.GulidMember:
                    InitGulidMemberButton(buttonNum);
                    break;
                case SlotType.Invite:
                    InviteButton(buttonNum);
                    break;
                case SlotType.WaitJoin:
                    WaitJoinButton(buttonNum);
                    break;
            }
        }

        /// <summary>
        /// Shows the detail panel with the data already held, then asks the server for this guild's
        /// information by its number.
        /// </summary>
        public void OnClick()
        {
            var guildInfoPanel = UIManager.Instance.Show<GuildInfoPanel>();
            guildInfoPanel.Init(GuildData);
            Network.Write(new GuildInfomation { GuildNo = GuildData.No },true);
        }
    }
}
