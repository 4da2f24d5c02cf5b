/*
 * Shows the wanted-point ranking in a single view and creates its rows gradually. The ranking
 * reply is stored in rakingDatas, the player's own entry goes into the header, and the first six
 * entries are created at once. After that, each scroll to the bottom creates one more row, until
 * 99 rows exist or the data runs out.
 */
using Enums;
using Metadata;
using Schema.Enums;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Communication
{
	public class WantedPoint : Tap
	{
		private Button mainRankingButton;

		private State mainRankingState;

		private bool createCo;

		/// <summary>
		/// The last ranking reply; OpenNextRankSlots and OnScrollChanged read entries and the entry
		/// count from it.
		/// </summary>
		private Message.Module.Synchronize.PersnalWantedRanking rakingDatas;

		/// <summary>
		/// The number of ranking entries already shown as rows, which is also the index of the next
		/// entry to show.
		/// </summary>
		private int lastOpenedRankerIndex;

		public override Metadata.Text GetTapName()
		{
			return TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 345));
		}

		public override void Init(CommunicationPanel mainPanel)
		{
			base.Init(mainPanel);
			// The view is opened without a button, because this tap has only one view.
			TryOpenState(null, ref mainRankingState, 0, SendMainRankingMsg);
		}

		public override void OnScrollChanged(State state, Vector3 value)
		{
			// Example: with 40 entries and 6 rows already shown, reaching value.y 0 adds row 7.
			// With 99 rows shown, no more rows are added even if more entries exist.
			if (state == mainRankingState && value.y <= 0f && lastOpenedRankerIndex < 99 && lastOpenedRankerIndex < rakingDatas.Infos.Count)
			{
				OpenNextRankSlots();
			}
		}

		private void SendMainRankingMsg()
		{
			mainPanel.SetMessegeCallback<Message.Module.Synchronize.PersnalWantedRanking>(CallbackMainRankingMsg);
			Message.Module.Synchronize.PersnalWantedRanking msg = new Message.Module.Synchronize.PersnalWantedRanking();
			Galrolio.Network.Write(msg, true);
		}

		private void CallbackMainRankingMsg(object msgObject)
		{
			rakingDatas = (msgObject as Message.Module.Synchronize.PersnalWantedRanking);
			Data.User user = new Data.User();
			// The header shows the local player's own data and not an entry from the reply.
			user.InitUserData();
			PlayerInfoSlot playerInfoSlot = mainPanel.CreatePlayerInfoTap(mainRankingState.InfoSlot);
			playerInfoSlot.Init(PlayerInfoSlot.SlotType.WantedPointRanking, user);
			// Six calls create the first six rows, one row per call, and stop early if the reply
			// has fewer entries.
			OpenNextRankSlots();
			OpenNextRankSlots();
			OpenNextRankSlots();
			OpenNextRankSlots();
			OpenNextRankSlots();
			OpenNextRankSlots();
		}

		public void OpenNextRankSlots()
		{
			int i;
			// The loop runs at most once. For example, with index 5 and Count 5 it does not run,
			// and lastOpenedRankerIndex stays 5.
			for (i = lastOpenedRankerIndex; i < lastOpenedRankerIndex + 1 && i < rakingDatas.Infos.Count; i++)
			{
				Schema.Data.PersanlRankingItem persanlRankingItem = rakingDatas.Infos[i];
				Data.User user = new Data.User();
				user.Init(persanlRankingItem, Data.User.RankType.WantedPoint);
				PlayerInfoSlot playerInfoSlot = mainPanel.CreatePlayerInfoTap(mainRankingState.ListParent);
				playerInfoSlot.Init(PlayerInfoSlot.SlotType.WantedPointRanking, user);
			}
			lastOpenedRankerIndex = i;
		}
	}
}
