/*
 * Shows plunder rankings in a personal view and a guild view, and opens the guild view as soon as
 * the tap starts. The personal view sends two requests: one reply fills the header slot with the
 * player's own entry, the other fills the ranked list. The guild view shows the player's guild as
 * a header only when GuildData.No is nonzero, and then lists the ranked guilds. The state index
 * passed to TryOpenState depends on the same check: 0 when the player is in a guild, 1 otherwise.
 */
using Enums;
using Metadata;
using Schema.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
	public class PlunderTap : Tap
	{
		private Button mainRankingButton;

		private State mainRankingState;

		private Button guildRankingButton;

		private State guildRankingState;

		private Button friendRankingButton;

		private State friendRankingState;

		public override Metadata.Text GetTapName()
		{
			return TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 345));
		}

		public override void Init(CommunicationPanel mainPanel)
		{
			base.Init(mainPanel);
			mainRankingButton = CreateButton(352, true, false, this);
			PlunderTap plunderTap = this;
			Button button = guildRankingButton;
			int num;
			// Chooses the state index from guild membership: for example, GuildData.No of 0 gives
			// num 1, and any other number gives 0.
			if (UserDataManager.Instance.GuildData.No != 0)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			plunderTap.TryOpenState(button, ref guildRankingState, num, SendGuildRankingMsg);
		}

		public override void OnClickButton(Button button)
		{
			// The base handler runs first; then at most one branch matches, and each branch
			// returns.
			base.OnClickButton(button);
			if (button == mainRankingButton)
			{
				TryOpenState(mainRankingButton, ref mainRankingState, 0, SendMainRankingMsg);
				return;
			}
			if (button == guildRankingButton)
			{
				PlunderTap plunderTap = this;
				Button button2 = guildRankingButton;
				int num;
				// Uses the same guild-membership check as Init, so reopening the guild view picks
				// the same state index.
				if (UserDataManager.Instance.GuildData.No != 0)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				plunderTap.TryOpenState(button2, ref guildRankingState, num, SendGuildRankingMsg);
				return;
			}
			if (button == friendRankingButton)
			{
				TryOpenState(friendRankingButton, ref friendRankingState, 0, SendFriendRankingMsg);
				return;
			}
		}

		/// <summary>
		/// Both handlers are registered before the two requests are written, so each reply has a
		/// handler when it arrives.
		/// </summary>
		private void SendMainRankingMsg()
		{
			mainPanel.SetMessegeCallback<Message.Module.Plunder.PersnalInfo>(CallbackPersanlInfoMsg);
			mainPanel.SetMessegeCallback<Message.Module.Plunder.PersnalRanking>(CallbackMainRankingMsg);
			Message.Module.Plunder.PersnalInfo msg = new Message.Module.Plunder.PersnalInfo();
			Galrolio.Network.Write(msg, true);
			Message.Module.Plunder.PersnalRanking msg2 = new Message.Module.Plunder.PersnalRanking();
			Galrolio.Network.Write(msg2, true);
		}

		/// <summary>
		/// Builds the player's own plunder entry as the single header slot in InfoSlot.
		/// </summary>
		private void CallbackPersanlInfoMsg(object msgObject)
		{
			Message.Module.Plunder.PersnalInfo persnalInfo = msgObject as Message.Module.Plunder.PersnalInfo;
			Data.User user = new Data.User();
			user.Init(persnalInfo);
			PlayerInfoSlot playerInfoSlot = mainPanel.CreatePlayerInfoTap(mainRankingState.InfoSlot);
			playerInfoSlot.Init(PlayerInfoSlot.SlotType.PlunderRanking, user);
		}

		/// <summary>
		/// Adds one row for each ranking entry, in the order received. The rows are not kept in a
		/// list, so this class never destroys them.
		/// </summary>
		private void CallbackMainRankingMsg(object msgObject)
		{
			Message.Module.Plunder.PersnalRanking persnalRanking = msgObject as Message.Module.Plunder.PersnalRanking;
			for (int i = 0; i < persnalRanking.Infos.Count; i++)
			{
				Schema.Data.PersanlRankingItem info = persnalRanking.Infos[i];
				Data.User user = new Data.User();
				user.Init(info, Data.User.RankType.Plunder);
				PlayerInfoSlot playerInfoSlot = mainPanel.CreatePlayerInfoTap(mainRankingState.ListParent);
				playerInfoSlot.Init(PlayerInfoSlot.SlotType.PlunderRanking, user);
			}
		}

		private void SendGuildRankingMsg()
		{
			mainPanel.SetMessegeCallback<Message.Module.Plunder.GuildRanking>(CallbackGuildRankingMsg);
			Message.Module.Plunder.GuildRanking msg = new Message.Module.Plunder.GuildRanking();
			Galrolio.Network.Write(msg, true);
		}

		/// <summary>
		/// The header slot with the player's guild is added only when GuildData.No is nonzero; the
		/// ranked guild rows are added in either case.
		/// </summary>
		private void CallbackGuildRankingMsg(object msgObject)
		{
			Message.Module.Plunder.GuildRanking guildRanking = msgObject as Message.Module.Plunder.GuildRanking;
			if (UserDataManager.Instance.GuildData.No != 0)
			{
				GuildInfoSlot guildInfoSlot = mainPanel.CreateGuildInfoTap(guildRankingState.InfoSlot);
				guildInfoSlot.Init(GuildInfoSlot.SlotType.PlunderRanking, UserDataManager.Instance.GuildData);
			}
			for (int i = 0; i < guildRanking.Infos.Count; i++)
			{
				Schema.Data.GuildRankingItem info = guildRanking.Infos[i];
				Data.Guild guild = new Data.Guild();
				guild.Init(info, Data.Guild.RankType.Plunder);
				GuildInfoSlot guildInfoSlot2 = mainPanel.CreateGuildInfoTap(guildRankingState.ListParent);
				guildInfoSlot2.Init(GuildInfoSlot.SlotType.PlunderRanking, guild);
			}
		}

		private void SendFriendRankingMsg()
		{
		}

		private void CallbackFriendInfoMsg(object msgObject)
		{
		}

		private void CallbackFriendRankingMsg(object msgObject)
		{
		}
	}
}
