/*
 * Shows the guild screens for a player who is already a member: the member list and the list of
 * players waiting to join. Opening the member list registers handlers for leaving, the member
 * list, grade changes, drops and mandates. Opening the wait list registers handlers for the
 * pending list, accepts and rejects. Rows are PlayerInfoSlot objects kept in two lists and matched
 * by user Idx. An accepted applicant moves from the wait list to the member list, and a successful
 * leave switches mainPanel to the guild tap.
 */
using Enums;
using Galrolio;
using Message.Module.Guild;
using Metadata;
using Schema.Data;
using Schema.Enums;
using System;
using System.Collections.Generic;
using UI.Popup;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
	public class MemberGuildTap : Tap
	{
		private Button guildMemberListButton;

		private State guildMemberListState;

		private Button waitJoinListButton;

		private State waitJoinListState;

		private Button inviteButton;

		private State inviteState;

		/// <summary>
		/// Member rows, searched by UserData.Idx by the grade, drop and mandate handlers.
		/// </summary>
		private List<PlayerInfoSlot> guildMemberInfoSlots = new List<PlayerInfoSlot>();

		/// <summary>
		/// Rows for players waiting to join, searched by Idx when a request is accepted or
		/// rejected.
		/// </summary>
		private List<PlayerInfoSlot> waitJoinSlots = new List<PlayerInfoSlot>();

		public override Metadata.Text GetTapName()
		{
			return TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 347));
		}

		/// <summary>
		/// Only the member-list and wait-list buttons are created here. The member list is opened
		/// at once, which sends its request.
		/// </summary>
		public override void Init(CommunicationPanel mainPanel)
		{
			base.Init(mainPanel);
			guildMemberListButton = CreateButton(354, true, false, this);
			waitJoinListButton = CreateButton(356, true, false, this);
			TryOpenState(guildMemberListButton, ref guildMemberListState, 0, SendGuildMemberListMsg);
		}

		public override void OnClickSerch(State tap)
		{
			base.OnClickSerch(tap);
		}

		public override void OnClickButton(Button button)
		{
			if (button == guildMemberListButton)
			{
				TryOpenState(guildMemberListButton, ref guildMemberListState, 0, SendGuildMemberListMsg);
			}
			else if (button == waitJoinListButton)
			{
				TryOpenState(waitJoinListButton, ref waitJoinListState, 1, SendJoinListMsg);
			}
			else if (button == inviteButton)
			{
				TryOpenState(inviteButton, ref inviteState, 0, SendInviteMsg);
			}
		}

		public void SendGuildMemberListMsg()
		{
			mainPanel.SetMessegeCallback<LeaveGuild>(CallbackLeaveGuildMsg);
			mainPanel.SetMessegeCallback<GuildMembers>(CallbackGuildMemberListMsg);
			mainPanel.SetMessegeCallback<UpdateMemberGrade>(CallbackUpdateMemberGradeMsg);
			mainPanel.SetMessegeCallback<DropMember>(CallbackDropMemberMsg);
			mainPanel.SetMessegeCallback<Mandate>(CallbacMandateMsg);
			GuildMembers msg = new GuildMembers();
			Galrolio.Network.Write(msg, true);
		}

		/// <summary>
		/// Places the player's own guild, taken from UserDataManager, as a header slot in InfoSlot.
		/// Then it builds one member row for each GuildMember in the response.
		/// </summary>
		public void CallbackGuildMemberListMsg(object msgObject)
		{
			GuildMembers guildMembers = msgObject as GuildMembers;
			GuildInfoSlot guildInfoSlot = mainPanel.CreateGuildInfoTap(guildMemberListState.InfoSlot);
			guildInfoSlot.Init(GuildInfoSlot.SlotType.GulidMember, UserDataManager.Instance.GuildData);
			guildMemberInfoSlots.Clear();
			for (int i = 0; i < guildMembers.Members.Count; i++)
			{
				GuildMember member = guildMembers.Members[i];
				Data.User user = new Data.User();
				user.Init(member);
				PlayerInfoSlot playerInfoSlot = mainPanel.CreatePlayerInfoTap(guildMemberListState.ListParent);
				playerInfoSlot.Init(PlayerInfoSlot.SlotType.GulidMember, user);
				guildMemberInfoSlots.Add(playerInfoSlot);
			}
		}

		/// <summary>
		/// Updates the grade of the member whose Idx matches Target and redraws that row; if no row
		/// matches, nothing changes.
		/// </summary>
		public void CallbackUpdateMemberGradeMsg(object msgObject)
		{
			UpdateMemberGrade updateGrade = msgObject as UpdateMemberGrade;
			for (int i = 0; i < guildMemberInfoSlots.Count; i++)
			{
				PlayerInfoSlot slot = guildMemberInfoSlots[i];
				if (updateGrade.Target == slot.UserData.Idx)
				{
					slot.UserData.GuildMemberGrade = updateGrade.Type;
					slot.RefreshUI();
					break;
				}
			}
		}

		/// <summary>
		/// Removes the row of the dropped member from the list and destroys it; an unknown Idx is
		/// ignored.
		/// </summary>
		public void CallbackDropMemberMsg(object msgObject)
		{
			DropMember dropMember = msgObject as DropMember;
			PlayerInfoSlot playerInfoSlot = null;
			for (int i = 0; i < guildMemberInfoSlots.Count; i++)
			{
				PlayerInfoSlot playerInfoSlot2 = guildMemberInfoSlots[i];
				if (dropMember.DropMemberIdx == playerInfoSlot2.UserData.Idx)
				{
					playerInfoSlot = playerInfoSlot2;
					break;
				}
			}
			if (!(playerInfoSlot == null))
			{
				guildMemberInfoSlots.Remove(playerInfoSlot);
				UnityEngine.Object.Destroy(playerInfoSlot.gameObject);
			}
		}

		/// <summary>
		/// The contents of the message are not read: the row for the local player, found by
		/// UserIdx, is set to FirstCommander and redrawn.
		/// </summary>
		private void CallbacMandateMsg(object msgObject)
		{
			Mandate mandate = msgObject as Mandate;
			PlayerInfoSlot playerInfoSlot = null;
			for (int i = 0; i < guildMemberInfoSlots.Count; i++)
			{
				PlayerInfoSlot playerInfoSlot2 = guildMemberInfoSlots[i];
				if (UserDataManager.Instance.UserIdx == playerInfoSlot2.UserData.Idx)
				{
					playerInfoSlot = playerInfoSlot2;
					break;
				}
			}
			if (!(playerInfoSlot == null))
			{
				playerInfoSlot.UserData.GuildMemberGrade = GuildGrade.Type.FirstCommander;
				playerInfoSlot.RefreshUI();
			}
		}

		public void SendJoinListMsg()
		{
			mainPanel.SetMessegeCallback<AcceptJoin>(CallbackAcceptJoinListMsg);
			mainPanel.SetMessegeCallback<RejectJoin>(CallbackRejectJoinListMsg);
			mainPanel.SetMessegeCallback<WaitAcceptJoinList>(CallbackWaitJoinListMsg);
			WaitAcceptJoinList msg = new WaitAcceptJoinList();
			Galrolio.Network.Write(msg, true);
		}

		/// <summary>
		/// Clears the tracking list, then adds one WaitJoinList row for each pending applicant in
		/// the response.
		/// </summary>
		public void CallbackWaitJoinListMsg(object msgObject)
		{
			WaitAcceptJoinList waitAcceptJoinList = msgObject as WaitAcceptJoinList;
			waitJoinSlots.Clear();
			for (int i = 0; i < waitAcceptJoinList.Infos.Count; i++)
			{
				WaitAcceptJoinList.Info info = waitAcceptJoinList.Infos[i];
				Data.User target = new Data.User();
				target.Init(info);
				PlayerInfoSlot playerInfoSlot = mainPanel.CreatePlayerInfoTap(waitJoinListState.ListParent);
				playerInfoSlot.Init(PlayerInfoSlot.SlotType.WaitJoinList, target);
				waitJoinSlots.Add(playerInfoSlot);
			}
		}

		/// <summary>
		/// Does nothing if no pending row has the Target. If the Result is AlreadyJoinGuild, the
		/// pending row is only removed. For any other Result, the applicant is copied into a new
		/// member row as FirstTroops, a popup is shown, and the pending row is removed.
		/// </summary>
		public void CallbackAcceptJoinListMsg(object msgObject)
		{
			AcceptJoin acceptJoin = msgObject as AcceptJoin;
			PlayerInfoSlot playerInfoSlot = null;
			for (int i = 0; i < waitJoinSlots.Count; i++)
			{
				PlayerInfoSlot playerInfoSlot2 = waitJoinSlots[i];
				if (playerInfoSlot2.UserData.Idx == acceptJoin.Target)
				{
					playerInfoSlot = playerInfoSlot2;
					break;
				}
			}
			if (!(playerInfoSlot == null))
			{
				if (acceptJoin.Result != AcceptJoin.ErrorCode.AlreadyJoinGuild)
				{
					Data.User userData = playerInfoSlot.UserData;
					userData.GuildMemberGrade = GuildGrade.Type.FirstTroops;
					PlayerInfoSlot playerInfoSlot2 = mainPanel.CreatePlayerInfoTap(guildMemberListState.ListParent);
					playerInfoSlot2.Init(PlayerInfoSlot.SlotType.GulidMember, playerInfoSlot.UserData);
					guildMemberInfoSlots.Add(playerInfoSlot2);
					UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, TextCategory.System, 573);
				}
				waitJoinSlots.Remove(playerInfoSlot);
				UnityEngine.Object.Destroy(playerInfoSlot.gameObject);
			}
		}

		/// <summary>
		/// Removes the rejected applicant's pending row, destroys it and shows a popup; an unknown
		/// Target is ignored.
		/// </summary>
		public void CallbackRejectJoinListMsg(object msgObject)
		{
			RejectJoin rejectJoin = msgObject as RejectJoin;
			PlayerInfoSlot playerInfoSlot = null;
			for (int i = 0; i < waitJoinSlots.Count; i++)
			{
				PlayerInfoSlot playerInfoSlot2 = waitJoinSlots[i];
				if (playerInfoSlot2.UserData.Idx == rejectJoin.Target)
				{
					playerInfoSlot = playerInfoSlot2;
					waitJoinSlots.Remove(playerInfoSlot2);
					break;
				}
			}
			if (!(playerInfoSlot == null))
			{
				waitJoinSlots.Remove(playerInfoSlot);
				UnityEngine.Object.Destroy(playerInfoSlot.gameObject);
				UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, TextCategory.System, 574);
			}
		}

		public void SendInviteMsg()
		{
		}

		public void CallbackInviteMsg(object msgObject)
		{
		}

		/// <summary>
		/// Only a Result of 0 closes this tap and opens the guild tap; any other Result leaves the
		/// screen as it is.
		/// </summary>
		public void CallbackLeaveGuildMsg(object msgObject)
		{
			LeaveGuild leaveGuild = msgObject as LeaveGuild;
			if (leaveGuild.Result != 0)
			{
				return;
			}
			mainPanel.RemoveTap<MemberGuildTap>();
			mainPanel.OnClickGuildTap(true);
		}
	}
}
