using System;
using System.Collections.Generic;
using UnityEngine;

namespace UI.Communication
{
    /// <summary>
    /// The lobby's community screen: a ranking tab chosen by the lobby that opened it, the bounty
    /// ranking, the guild tab (join or member, by whether the player has a guild) and friends. Each
    /// tab is made on first open and kept; server replies reach the handler a tab registered for
    /// the message's type.
    /// </summary>
    [UIManager.UIAtt("CommunicationPanel")]
    public class CommunicationPanel : UI
    {
        public enum Initer
        {
            Colosseum,
            Plunder,
        }

        [SerializeField]
        private Button buttonPrefap;
        [SerializeField]
        private Transform buttonParent;
        [SerializeField]
        private State statePrefap;
        [SerializeField]
        private Transform stateParent;
        [SerializeField]
        private PlayerInfoSlot playerInfoSlotPrefap;
        [SerializeField]
        private GuildInfoSlot guildInfoSlotPrefap;

        public List<GuildInfoSlot> playerGuildSlots = new List<GuildInfoSlot>();

        private Initer initer;
        private Action closeCallback;
        private List<Tap> taps = new List<Tap>();
        private Tap curTap;
        private Dictionary<Type, Action<object>> messegeCallbacks = new Dictionary<Type, Action<object>>();

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            OnClickCloseButton();
        }

        /// <summary>
        /// Opens on the ranking tab of the lobby that called. closeCallback, when given, closes
        /// that lobby instead of this panel alone.
        /// </summary>
        public void Init(Initer initer, Action closeCallback)
        {
            this.initer = initer;
            this.closeCallback = closeCallback;
            OnClickRankingTap(true);
        }

        /// <summary>
        /// Calls the handler the open panel's tabs registered for this message's type; nothing
        /// happens while the panel is closed.
        /// </summary>
        public static void OnReceiveServerMessege(object msg)
        {
            CommunicationPanel panel;
            if (msg == null || !UIManager.Instance.TryGetPanel(out panel))
            {
                return;
            }

            Action<object> callback;
            if (panel.messegeCallbacks.TryGetValue(msg.GetType(), out callback))
            {
                callback(msg);
            }
        }

        /// <summary>
        /// One handler per message type; a later one replaces the earlier.
        /// </summary>
        public void SetMessegeCallback<TMsg>(Action<object> callback)
        {
            messegeCallbacks[typeof(TMsg)] = callback;
        }

        public void OnClickRankingTap(bool isOn)
        {
            if (!isOn)
            {
                return;
            }

            if (initer == Initer.Plunder)
            {
                OpenTap<PlunderTap>();
            }
            else
            {
                OpenTap<ColosseumTap>();
            }
        }

        public void OnClickWantedPointTap(bool isOn)
        {
            if (isOn)
            {
                OpenTap<WantedPoint>();
            }
        }

        public void OnClickGuildTap(bool isOn)
        {
            if (!isOn)
            {
                return;
            }

            if (UserDataManager.Instance.GuildData.No != 0)
            {
                OpenTap<MemberGuildTap>();
            }
            else
            {
                OpenTap<JoinGuildTap>();
            }
        }

        public void OnClickFriendTap(bool isOn)
        {
            if (isOn)
            {
                OpenTap<FriendTap>();
            }
        }

        private void OpenTap<T>() where T : Tap, new()
        {
            T tap = GetTap<T>();
            if (tap != null && tap == curTap)
            {
                return;
            }

            if (curTap != null)
            {
                curTap.Close();
            }

            if (tap == null)
            {
                tap = new T();
                taps.Add(tap);
                curTap = tap;
                tap.Init(this);
            }
            else
            {
                curTap = tap;
                tap.TryOpenTap();
            }
        }

        private T GetTap<T>() where T : Tap
        {
            foreach (Tap tap in taps)
            {
                if (tap is T)
                {
                    return (T)tap;
                }
            }
            return null;
        }

        /// <summary>
        /// Destroys the tab's buttons and pages and drops its reply handlers, so the next open
        /// builds it again.
        /// </summary>
        public void RemoveTap<T>() where T : Tap
        {
            T tap = GetTap<T>();
            if (tap == null)
            {
                return;
            }

            tap.Remove();
            taps.Remove(tap);
            foreach (Type type in new List<Type>(messegeCallbacks.Keys))
            {
                if (messegeCallbacks[type].Target == tap)
                {
                    messegeCallbacks.Remove(type);
                }
            }
            if (curTap == tap)
            {
                curTap = null;
            }
        }

        public Button CreateButton()
        {
            return Instantiate(buttonPrefap, buttonParent, false);
        }

        public State CreateState(Tap tap, int sizeType)
        {
            State state = Instantiate(statePrefap, stateParent, false);
            state.Init(tap, sizeType);
            return state;
        }

        public PlayerInfoSlot CreatePlayerInfoTap(Transform parent)
        {
            return Instantiate(playerInfoSlotPrefap, parent, false);
        }

        public GuildInfoSlot CreateGuildInfoTap(Transform parent)
        {
            return Instantiate(guildInfoSlotPrefap, parent, false);
        }

        /// <summary>
        /// Redraws the slots showing the player's own guild.
        /// </summary>
        public override void RefreshUI()
        {
            playerGuildSlots.RemoveAll(slot => slot == null);
            foreach (GuildInfoSlot slot in playerGuildSlots)
            {
                slot.RefreshUI();
            }
        }

        public void OnClickCloseButton()
        {
            if (closeCallback != null)
            {
                closeCallback();
            }
            else
            {
                UIManager.Instance.Hide<CommunicationPanel>();
            }
        }
    }
}
