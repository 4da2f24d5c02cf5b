/*
 * Shows the guild screens for a player who has no guild: a guild search, the invitations they have
 * received, the join requests they have pending, and a button that creates a guild. Each view is
 * opened through TryOpenState with a Send method, which registers response handlers on mainPanel
 * and then writes the request to the network. The handlers build GuildInfoSlot rows under that
 * view's ListParent and keep them in one list per view. Later responses look up those rows by
 * guild number to move, rebuild or destroy them. When a response shows the player now belongs to a
 * guild, the tap removes itself and switches mainPanel to the guild tap.
 */
using Enums;
using Galrolio;
using Message.Module.Guild;
using Metadata;
using Schema.Enums;
using System;
using System.Collections.Generic;
using UI.Popup;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
	public class JoinGuildTap : Tap
	{
		private Button guildSearchingButton;

		private State guildSearchingState;

		private Button inviteGuildListButton;

		private State inviteGuildListState;

		private Button waitJoinListButton;

		private State waitJoinListState;

		private Button createButton;

		private CreateGuildPanel createGuildPopup;

		/// <summary>
		/// Rows for the current search results; every Searching response destroys these rows and
		/// builds them again.
		/// </summary>
		private List<GuildInfoSlot> guildSearchingInfoSlotList = new List<GuildInfoSlot>();

		/// <summary>
		/// Rows for received invitations, matched by GuildData.No when an invitation is accepted or
		/// rejected.
		/// </summary>
		private List<GuildInfoSlot> inviteGuildSlots = new List<GuildInfoSlot>();

		/// <summary>
		/// Rows for pending join requests; some paths check this list by guild number before
		/// adding, so one guild does not get two rows.
		/// </summary>
		private List<GuildInfoSlot> waitJoinSlots = new List<GuildInfoSlot>();

		public override Metadata.Text GetTapName()
		{
			return TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 347));
		}

		/// <summary>
		/// The search view is opened during Init, so the first search request goes out as soon as
		/// the tap is set up.
		/// </summary>
		public override void Init(CommunicationPanel mainPanel)
		{
			base.Init(mainPanel);
			guildSearchingButton = CreateButton(477, true, false, this);
			inviteGuildListButton = CreateButton(365, false, false, this);
			waitJoinListButton = CreateButton(480, false, false, this);
			createButton = CreateButton(478, true, true, this);
			TryOpenState(guildSearchingButton, ref guildSearchingState, 0, SendGuildSearchingMsg);
			// Turns on the search input area, which OnClickSerch reads its keyword from.
			guildSearchingState.InputParent.SetActive(true);
		}

		public override void OnClickButton(Button button)
		{
			if (button == guildSearchingButton)
			{
				TryOpenState(guildSearchingButton, ref guildSearchingState, 0, SendGuildSearchingMsg);
			}
			else if (button == inviteGuildListButton)
			{
				TryOpenState(inviteGuildListButton, ref inviteGuildListState, 1, SendInviteGuildListMsg);
			}
			else if (button == waitJoinListButton)
			{
				TryOpenState(waitJoinListButton, ref waitJoinListState, 1, SendWaitJoinListMsg);
			}
			else if (button == createButton)
			{
				// The popup is kept in a field so that CallbackCreateGuildMsg can close it after a
				// successful create; SendCreateGuildMsg runs when the popup confirms.
				createGuildPopup = UIManager.Instance.Show<CreateGuildPanel>();
				createGuildPopup.Init(SendCreateGuildMsg);
			}
		}

		public void SendGuildSearchingMsg()
		{
			mainPanel.SetMessegeCallback<Searching>(CallbackGuildSearchingMsg);
			// RequestJoin is registered together with the search view because join requests start
			// from the search rows, which use SlotType.Join.
			mainPanel.SetMessegeCallback<RequestJoin>(CallbackRequestJoinMsg);
			Searching msg = new Searching();
			Galrolio.Network.Write(msg, true);
		}

		/// <summary>
		/// Handles both the initial search and keyword searches, since both replies are Searching
		/// messages. Old rows are destroyed before the new ones are built, so an empty Infos list
		/// leaves the view empty.
		/// </summary>
		public void CallbackGuildSearchingMsg(object msgObject)
		{
			Searching searching = msgObject as Searching;
			for (int i = 0; i < guildSearchingInfoSlotList.Count; i++)
			{
				GuildInfoSlot guildInfo = guildSearchingInfoSlotList[i];
				UnityEngine.Object.Destroy(guildInfo.gameObject);
			}
			guildSearchingInfoSlotList.Clear();
			for (int j = 0; j < searching.Infos.Count; j++)
			{
				Searching.Info info = searching.Infos[j];
				Data.Guild guild = new Data.Guild();
				guild.Init(info);
				GuildInfoSlot guildInfoSlot = mainPanel.CreateGuildInfoTap(guildSearchingState.ListParent);
				guildInfoSlot.Init(GuildInfoSlot.SlotType.Join, guild);
				guildSearchingInfoSlotList.Add(guildInfoSlot);
			}
		}

		/// <summary>
		/// AlreadyJoinGuild means the player is already in a guild, so the tap closes and the guild
		/// tap opens. None adds a pending row only if the wait-join view has been opened. Any other
		/// result is ignored.
		/// </summary>
		public void CallbackRequestJoinMsg(object msgObject)
		{
			RequestJoin requestJoin = msgObject as RequestJoin;
			switch (requestJoin.Result)
			{
			case RequestJoin.ErrorCode.AlreadyJoinGuild:
				mainPanel.RemoveTap<JoinGuildTap>();
				mainPanel.OnClickGuildTap(true);
				UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, TextCategory.System, 577);
				break;
			case RequestJoin.ErrorCode.None:
			{
				// If the wait-join view was never opened, there is no ListParent to hold a row, so
				// nothing is added.
				if (waitJoinListState == null)
				{
					break;
				}
				// When a GuildInfoPanel is open, its guild data is used for the new row, and the
				// duplicate check further down is skipped.
				if (UIManager.Instance.TryGetPanel(out GuildInfoPanel panel))
				{
					GuildInfoSlot slot = mainPanel.CreateGuildInfoTap(waitJoinListState.ListParent);
					slot.Init(GuildInfoSlot.SlotType.WaitJoin, panel.Data);
					waitJoinSlots.Add(slot);
					break;
				}
				// Stops if this guild already has a pending row. The return here has the same
				// effect as break, because nothing follows the switch.
				for (int j = 0; j < waitJoinSlots.Count; j++)
				{
					GuildInfoSlot slot2 = waitJoinSlots[j];
					if (slot2.GuildData.No == requestJoin.GuildNo)
					{
						return;
					}
				}
				// Otherwise the guild data is copied from the matching search row. If no search
				// row has that GuildNo, no row is added.
				for (int j2 = 0; j2 < guildSearchingInfoSlotList.Count; j2++)
				{
					GuildInfoSlot slot3 = guildSearchingInfoSlotList[j2];
					if (slot3.GuildData.No == requestJoin.GuildNo)
					{
						GuildInfoSlot guildInfoSlot = mainPanel.CreateGuildInfoTap(waitJoinListState.ListParent);
						guildInfoSlot.Init(GuildInfoSlot.SlotType.WaitJoin, slot3.GuildData);
						waitJoinSlots.Add(guildInfoSlot);
						break;
					}
				}
				break;
			}
			}
		}

		public void SendInviteGuildListMsg()
		{
			mainPanel.SetMessegeCallback<AcceptInvite>(CallbackAcceptInviteMsg);
			mainPanel.SetMessegeCallback<RejectInvite>(CallbackRejectInviteMsg);
			mainPanel.SetMessegeCallback<WaitAcceptInviteList>(CallbackInviteGuildListMsg);
			WaitAcceptInviteList msg = new WaitAcceptInviteList();
			Galrolio.Network.Write(msg, true);
		}

		/// <summary>
		/// Appends one invitation row for each entry and does not clear the rows added before.
		/// </summary>
		public void CallbackInviteGuildListMsg(object msgObject)
		{
			WaitAcceptInviteList waitAcceptInviteList = msgObject as WaitAcceptInviteList;
			for (int i = 0; i < waitAcceptInviteList.Infos.Count; i++)
			{
				WaitAcceptInviteList.Info info = waitAcceptInviteList.Infos[i];
				Data.Guild guild = new Data.Guild();
				guild.Init(info);
				GuildInfoSlot guildInfoSlot = mainPanel.CreateGuildInfoTap(inviteGuildListState.ListParent);
				guildInfoSlot.Init(GuildInfoSlot.SlotType.Invite, guild);
				inviteGuildSlots.Add(guildInfoSlot);
			}
		}

		/// <summary>
		/// None means the invitation was accepted, so the tap closes. Full turns the invitation
		/// into a pending request: its row is removed from the invitation list, and an existing
		/// wait-join row for the same guild is reused or a new one is created. Other results are
		/// ignored.
		/// </summary>
		public void CallbackAcceptInviteMsg(object msgObject)
		{
			AcceptInvite acceptInvite = msgObject as AcceptInvite;
			switch (acceptInvite.Result)
			{
			case AcceptInvite.ErrorCode.None:
				mainPanel.RemoveTap<JoinGuildTap>();
				mainPanel.OnClickGuildTap(true);
				UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, TextCategory.System, 577);
				break;
			case AcceptInvite.ErrorCode.Full:
			{
				GuildInfoSlot guildInfoSlot2 = null;
				for (int i = 0; i < inviteGuildSlots.Count; i++)
				{
					GuildInfoSlot guildInfoSlot = inviteGuildSlots[i];
					if (guildInfoSlot.GuildData.No == acceptInvite.GuildNo)
					{
						guildInfoSlot2 = guildInfoSlot;
						break;
					}
				}
				if (guildInfoSlot2 != null)
				{
					GuildInfoSlot guildInfoSlot3 = null;
					// The invitation row is destroyed even when the wait-join view does not exist,
					// so in that case the guild only leaves the invitation list.
					if (waitJoinListState != null)
					{
						for (int j = 0; j < waitJoinSlots.Count; j++)
						{
							GuildInfoSlot guildInfoSlot4 = waitJoinSlots[j];
							if (guildInfoSlot4.GuildData.No == guildInfoSlot2.GuildData.No)
							{
								guildInfoSlot3 = guildInfoSlot4;
								break;
							}
						}
						if (guildInfoSlot3 == null)
						{
							guildInfoSlot3 = mainPanel.CreateGuildInfoTap(waitJoinListState.ListParent);
							waitJoinSlots.Add(guildInfoSlot3);
						}
						// Init runs on a reused row as well as on a new one, so the row always
						// shows the latest guild data.
						guildInfoSlot3.Init(GuildInfoSlot.SlotType.WaitJoin, guildInfoSlot2.GuildData);
					}
					inviteGuildSlots.Remove(guildInfoSlot2);
					UnityEngine.Object.Destroy(guildInfoSlot2.gameObject);
				}
				break;
			}
			}
		}

		/// <summary>
		/// Does nothing if no invitation row has the GuildNo. For a public guild, the player is
		/// recorded locally as a FirstTroops member and the tap switches to the guild tap. For any
		/// other guild, only the invitation row is removed and a popup is shown.
		/// </summary>
		public void CallbackRejectInviteMsg(object msgObject)
		{
			RejectInvite rejectInvite = msgObject as RejectInvite;
			GuildInfoSlot guildInfoSlot = null;
			for (int i = 0; i < inviteGuildSlots.Count; i++)
			{
				GuildInfoSlot guildInfoSlot2 = inviteGuildSlots[i];
				if (guildInfoSlot2.GuildData.No == rejectInvite.GuildNo)
				{
					guildInfoSlot = guildInfoSlot2;
					break;
				}
			}
			if (!(guildInfoSlot == null))
			{
				if (guildInfoSlot.GuildData.IsPublic)
				{
					UserDataManager.Instance.GuildData = guildInfoSlot.GuildData;
					UserDataManager.Instance.GuildMemberGrade = GuildGrade.Type.FirstTroops;
					mainPanel.RemoveTap<JoinGuildTap>();
					mainPanel.OnClickGuildTap(true);
					UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, TextCategory.System, 577);
				}
				else
				{
					inviteGuildSlots.Remove(guildInfoSlot);
					UnityEngine.Object.Destroy(guildInfoSlot.gameObject);
					UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, TextCategory.System, 576);
				}
			}
		}

		public void SendWaitJoinListMsg()
		{
			mainPanel.SetMessegeCallback<CancelJoinGuild>(CallbackCancelJoinMsg);
			mainPanel.SetMessegeCallback<RequestJoinList>(CallbackWaitJoinListMsg);
			RequestJoinList msg = new RequestJoinList();
			Galrolio.Network.Write(msg, true);
		}

		/// <summary>
		/// Appends one pending-request row for each entry, like the invitation list, without
		/// clearing earlier rows.
		/// </summary>
		public void CallbackWaitJoinListMsg(object msgObject)
		{
			RequestJoinList requestJoinList = msgObject as RequestJoinList;
			for (int i = 0; i < requestJoinList.Infos.Count; i++)
			{
				RequestJoinList.Info info = requestJoinList.Infos[i];
				Data.Guild guild = new Data.Guild();
				guild.Init(info);
				GuildInfoSlot guildInfoSlot = mainPanel.CreateGuildInfoTap(waitJoinListState.ListParent);
				guildInfoSlot.Init(GuildInfoSlot.SlotType.WaitJoin, guild);
				waitJoinSlots.Add(guildInfoSlot);
			}
		}

		/// <summary>
		/// Removes the pending row whose guild number matches the cancelled request and shows a
		/// popup; if no row matches, nothing happens.
		/// </summary>
		public void CallbackCancelJoinMsg(object msgObject)
		{
			CancelJoinGuild cancelJoinGuild = msgObject as CancelJoinGuild;
			GuildInfoSlot guildInfoSlot = null;
			for (int i = 0; i < waitJoinSlots.Count; i++)
			{
				GuildInfoSlot guildInfoSlot2 = waitJoinSlots[i];
				if (guildInfoSlot2.GuildData.No == cancelJoinGuild.GuildNo)
				{
					guildInfoSlot = guildInfoSlot2;
					break;
				}
			}
			if (guildInfoSlot != null)
			{
				waitJoinSlots.Remove(guildInfoSlot);
				UnityEngine.Object.Destroy(guildInfoSlot.gameObject);
				UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, TextCategory.System, 572);
			}
		}

		/// <summary>
		/// The name, join level and public flag are read from the open CreateGuildPanel. If that
		/// panel cannot be found, no request is sent, although the handler is already registered.
		/// </summary>
		public void SendCreateGuildMsg()
		{
			mainPanel.SetMessegeCallback<CreateGuild>(CallbackCreateGuildMsg);
			CreateGuild createGuild = new CreateGuild();
			CreateGuildPanel panel;
			if (UIManager.Instance.TryGetPanel(out panel))
			{
				createGuild.Name = panel.GuildName;
				createGuild.JoinLevel = panel.UserJoinLevel;
				createGuild.Public = panel.IsPublic;
				Galrolio.Network.Write(createGuild, true);
			}
		}

		/// <summary>
		/// Any nonzero Result leaves the popup open and the tap in place; only 0 closes the popup
		/// and switches to the guild tap.
		/// </summary>
		public void CallbackCreateGuildMsg(object msgObject)
		{
			CreateGuild createGuild = msgObject as CreateGuild;
			if (createGuild.Result != 0)
			{
				return;
			}
			createGuildPopup.OnClickCloseButton();
			mainPanel.RemoveTap<JoinGuildTap>();
			mainPanel.OnClickGuildTap(true);
		}

		/// <summary>
		/// Sends a keyword search; the reply is handled by the Searching handler registered in
		/// SendGuildSearchingMsg, which replaces the result rows.
		/// </summary>
		public override void OnClickSerch(State tap)
		{
			Galrolio.Network.Write(new Message.Module.Guild.Searching
			{
				Keyword = tap.SearchInputText.text
			}, true);
		}
	}
}
