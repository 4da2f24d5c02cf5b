/*
 * Builds the colosseum ranking tab. Each button lazily creates a State view and sends a ranking
 * request, and the callbacks registered for it turn the replies into player or guild slots on the
 * panel. The personal ranking reply is kept in rakingDatas and shown a few rows at a time, with
 * lastOpenedRankerIndex marking how many rows exist. OnScrollChanged then adds one row per scroll
 * event at the bottom. The main state is opened during Init, so its request goes out as soon as
 * the tab is initialised.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UI.Communication
{
    public class ColosseumTap : Tap
    {
        Button mainRankingButton;
        State mainRankingState;

        /// <summary>
        /// Set true while ShowPersnalRanking is building rows and false once it finishes.
        /// </summary>
        bool createCo;

        /// <summary>
        /// Last personal ranking reply. It is null until the first reply arrives, which is why
        /// OnScrollChanged checks it before reading it.
        /// </summary>
        Message.Module.Colosseum.PersnalRanking rakingDatas;
        /// <summary>
        /// Number of ranking rows already turned into slots, and so the index of the next one to
        /// create; it only grows.
        /// </summary>
        int lastOpenedRankerIndex;

        Button guildRankingButton;
        State guildRankingState;

        Button friendRankingButton;
        State friendRankingState;

        public override Metadata.Text GetTapName()
        {
            return TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 345));
        }

        public override void Init(CommunicationPanel mainPanel)
        {
            base.Init(mainPanel);

            // Opening with no button leaves every button's enabled state as it is. The request is
            // sent because the state does not exist yet.
            TryOpenState(null, ref mainRankingState, 0, SendMainRankingMsg);
        }

        public override void OnClickButton(Button button)
        {
            base.OnClickButton(button);

            if (button == mainRankingButton)
            {
                TryOpenState(mainRankingButton, ref mainRankingState, 0, SendMainRankingMsg);
            }
            else if (button == guildRankingButton)
            {
                // Size index 1 is used when the user has no guild (GuildData.No is 0), the same
                // case in which no own-guild info slot is shown.
                TryOpenState(guildRankingButton, ref guildRankingState, UserDataManager.Instance.GuildData.No != 0 ? 0 : 1, SendGuildRankingMsg);
            }
            else if (button == friendRankingButton)
            {
                TryOpenState(friendRankingButton, ref friendRankingState, 0, SendFriendRankingMsg);
            }
        }

        public override void OnScrollChanged(State state, Vector3 value)
        {
            // Scroll events can arrive before the ranking reply, and without data there is nothing
            // to add.
            if (rakingDatas == null)
            {
                return;
            }

            if (state == mainRankingState)
            {
                // A row is added only when the vertical value is 0 or less, so scrolling anywhere
                // else does nothing.
                if (value.y > 0)
                {
                    return;
                }

                // Caps the list at 99 rows: at index 98 one more row is added, leaving the index
                // at 99, and later calls stop here. The second test stops at the end of the reply.
                if (lastOpenedRankerIndex >= 99 ||
                    lastOpenedRankerIndex >= rakingDatas.Infos.Count)
                {
                    return;
                }

                OpenNextRankSlots();
            }
        }

        void SendMainRankingMsg()
        {
            // Both callbacks are registered before the request is written, so both the personal
            // info reply and the ranking reply are handled.
            mainPanel.SetMessegeCallback<Message.Module.Colosseum.PersnalInfo>(CallbackPersanlInfoMsg);
            mainPanel.SetMessegeCallback<Message.Module.Colosseum.PersnalRanking>(CallbackMainRankingMsg);

            Message.Module.Colosseum.PersnalRanking message = new Message.Module.Colosseum.PersnalRanking();
            Galrolio.Network.Write(message, true);
        }

        /// <summary>
        /// Builds a single player slot under the main state's InfoSlot from the info reply. It
        /// relies on mainRankingState, which TryOpenState creates right after sending the request.
        /// </summary>
        void CallbackPersanlInfoMsg(object msgObject)
        {
            Message.Module.Colosseum.PersnalInfo info = msgObject as Message.Module.Colosseum.PersnalInfo;

            Data.User userData = new Data.User();
            userData.Init(info);

            PlayerInfoSlot infoSlot = mainPanel.CreatePlayerInfoTap(mainRankingState.InfoSlot);
            infoSlot.Init(PlayerInfoSlot.SlotType.ColosseumRanking, userData);
        }

        /// <summary>
        /// Coroutine variant that creates up to 20 rows starting at lastOpenedRankerIndex, one per
        /// frame, then stores the new index and clears createCo.
        /// </summary>
        IEnumerator ShowPersnalRanking()
        {
            createCo = true;
            int index = lastOpenedRankerIndex;

            while (index < lastOpenedRankerIndex + 20 &&
                   index < rakingDatas.Infos.Count)
            {
                Schema.Data.PersanlRankingItem info = rakingDatas.Infos[index];

                Data.User userData = new Data.User();
                userData.Init(info, Data.User.RankType.Colosseum);

                PlayerInfoSlot infoSlot = mainPanel.CreatePlayerInfoTap(mainRankingState.ListParent);
                infoSlot.Init(PlayerInfoSlot.SlotType.ColosseumRanking, userData);

                index++;

                // Yields until the end of the frame, so each row is built in a separate frame.
                yield return new WaitForEndOfFrame();
            }

            lastOpenedRankerIndex = index;

            createCo = false;

            yield break;
        }

        void CallbackMainRankingMsg(object msgObject)
        {
            // Stops any coroutine still running on the panel before the reply is stored and rows
            // are built.
            mainPanel.StopAllCoroutines();
            rakingDatas = msgObject as Message.Module.Colosseum.PersnalRanking;

            // Each call adds one row, so these six calls show the first six entries, or fewer if
            // the reply is shorter. Later rows come from scrolling.
            OpenNextRankSlots();
            OpenNextRankSlots();
            OpenNextRankSlots();
            OpenNextRankSlots();
            OpenNextRankSlots();
            OpenNextRankSlots();
        }

        /// <summary>
        /// Adds at most one row: the loop runs only while index equals lastOpenedRankerIndex, then
        /// saves the advanced index. rakingDatas must already be set.
        /// </summary>
        public void OpenNextRankSlots()
        {
            int index = lastOpenedRankerIndex;

            for (; index < lastOpenedRankerIndex + 1 &&
                   index < rakingDatas.Infos.Count; index++)
            {
                Schema.Data.PersanlRankingItem info = rakingDatas.Infos[index];

                Data.User userData = new Data.User();
                userData.Init(info, Data.User.RankType.Colosseum);

                PlayerInfoSlot infoSlot = mainPanel.CreatePlayerInfoTap(mainRankingState.ListParent);
                infoSlot.Init(PlayerInfoSlot.SlotType.ColosseumRanking, userData);
            }

            lastOpenedRankerIndex = index;
        }

        void SendGuildRankingMsg()
        {
            mainPanel.StopAllCoroutines();
            mainPanel.SetMessegeCallback<Message.Module.Colosseum.GuildRanking>(CallbackGuildRankingMsg);

            Message.Module.Colosseum.GuildRanking message = new Message.Module.Colosseum.GuildRanking();
            Galrolio.Network.Write(message, true);
        }

        void CallbackGuildRankingMsg(object msgObject)
        {
            mainPanel.StopAllCoroutines();
            Message.Module.Colosseum.GuildRanking guildRankingMsg = msgObject as Message.Module.Colosseum.GuildRanking;

            // The user's own guild slot is shown only when they belong to a guild, which matches
            // size index 0 chosen in OnClickButton.
            if (UserDataManager.Instance.GuildData.No != 0)
            {
                GuildInfoSlot infoSlot = mainPanel.CreateGuildInfoTap(guildRankingState.InfoSlot);
                infoSlot.Init(GuildInfoSlot.SlotType.ColosseumRanking, UserDataManager.Instance.GuildData);
            }

            // Unlike personal rankings, every guild entry in the reply becomes a slot at once.
            for (int i = 0; i < guildRankingMsg.Infos.Count; ++i)
            {
                Schema.Data.GuildRankingItem info = guildRankingMsg.Infos[i];

                var guildUser = new Data.Guild();
                guildUser.Init(info, Data.Guild.RankType.Colosseum);

                GuildInfoSlot infoSlot = mainPanel.CreateGuildInfoTap(guildRankingState.ListParent);
                infoSlot.Init(GuildInfoSlot.SlotType.ColosseumRanking, guildUser);
            }
        }

        void SendFriendRankingMsg()
        {

        }

        void CallbackFriendInfoMsg(object msgObject)
        {

        }

        void CallbackFriendRankingMsg(object msgObject)
        {

        }
    }
}
