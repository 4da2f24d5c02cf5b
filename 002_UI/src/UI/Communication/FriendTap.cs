using System.Collections.Generic;
using UnityEngine;

namespace UI.Communication
{
    /// <summary>
    /// Friend tab: without a friend list from login it shows only a login button; otherwise it
    /// shows a page with cached friends and those from the server reply.
    /// </summary>
    public class FriendTap : Tap
    {
        Button fabookLoginButton;
        State friendListState;

        /// <summary>
        /// Keyed by the FriendsDatas key, so a duplicate key throws from Add.
        /// </summary>
        SortedList<int, PlayerInfoSlot> friendSlots = new SortedList<int, PlayerInfoSlot>();

        public override Metadata.Text GetTapName()
        {
            return TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 346));
        }

        public override void Init(CommunicationPanel mainPanel)
        {
            base.Init(mainPanel);

            // RequestFriendList returning false means no page is created, so friendListState stays
            // null here.
            if (!AuthenticationManager.Instance.RequestFriendList())
            {
                fabookLoginButton = CreateButton(10, true, false, this);
            }
            else
            {
                TryOpenState(null, ref friendListState, 0, null);
                mainPanel.SetMessegeCallback<Message.Module.Social.FriendList>(CallbackFriendListMsg);
            }

            // Cached friends are listed at once, before the server reply adds its rows to the same
            // list.
            if (friendListState != null)
            foreach (var kvp in UserDataManager.Instance.FriendsDatas)
            {
                PlayerInfoSlot infoSlot = mainPanel.CreatePlayerInfoTap(friendListState.ListParent);
                infoSlot.Init(PlayerInfoSlot.SlotType.FriendList, kvp.Value);

                friendSlots.Add(kvp.Key, infoSlot);
            }
        }

        public override void OnClickButton(Button button)
        {
            base.OnClickButton(button);

            if (button == fabookLoginButton)
            {
                AuthenticationManager.Instance.SignInFacebookPlatform();
            }
        }

        /// <summary>
        /// Rows from the reply are appended, but for friends already listed.
        /// </summary>
        void CallbackFriendListMsg(object msgObject)
        {
            Message.Module.Social.FriendList list = msgObject as Message.Module.Social.FriendList;

            for (int i = 0; i < list.Infos.Count; ++i)
            {
                Message.Module.Social.FriendList.Info info = list.Infos[i];
                if (friendSlots.ContainsKey(info.Idx))
                {
                    continue;
                }

                Data.User userData = new Data.User();
                userData.Init(info);

                PlayerInfoSlot infoSlot = mainPanel.CreatePlayerInfoTap(friendListState.ListParent);
                infoSlot.Init(PlayerInfoSlot.SlotType.FriendList, userData);
                friendSlots.Add(info.Idx, infoSlot);
            }
        }
    }
}
