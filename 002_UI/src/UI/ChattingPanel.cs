using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The guild chat window: the guild's lines, and a line to send. HaveNewChatting marks unread
    /// chat for the chat buttons' new marks; opening the window reads it.
    /// </summary>
    [UIManager.UIAtt("ChattingPanel")]
    public class ChattingPanel : UI
    {
        public static bool HaveNewChatting;

        [SerializeField] private InputField input;
        [SerializeField] private Text linePrefab;

        public override bool IsStackable()
        {
            return true;
        }

        private void OnEnable()
        {
            HaveNewChatting = false;
        }

        void Start()
        {
            linePrefab.gameObject.SetActive(false);
            foreach (var chat in UserDataManager.Instance.GuildData.Chats)
            {
                AddLine(chat);
            }
        }

        /// <summary>
        /// An empty line is not sent; the server's reply shows it (Galrolio.Guild.OnChat).
        /// </summary>
        public void OnClickSend()
        {
            if (string.IsNullOrEmpty(input.text.Trim()))
            {
                return;
            }
            Galrolio.Network.Write(new Message.Module.Guild.Chat { Message = input.text }, true);
            input.text = string.Empty;
        }

        /// <summary>
        /// New lines of the guild's chat: shown when the window is open, else marked unread.
        /// </summary>
        public static void OnChats(IEnumerable<Message.Module.Synchronize.GuildChat.Data> chats)
        {
            var kept = UserDataManager.Instance.GuildData.Chats;
            ChattingPanel panel;
            bool open = UIManager.Instance.TryGetPanel(out panel);
            foreach (var chat in chats)
            {
                if (kept.Exists(c => c.No == chat.No))
                {
                    continue;
                }
                kept.Add(chat);
                if (open)
                {
                    panel.AddLine(chat);
                }
                else
                {
                    HaveNewChatting = true;
                }
            }
        }

        private void AddLine(Message.Module.Synchronize.GuildChat.Data chat)
        {
            Text line = Instantiate(linePrefab, linePrefab.transform.parent, false);
            line.gameObject.SetActive(true);
            line.text = chat.Nick + ": " + chat.Message;
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<ChattingPanel>();
        }
    }
}
