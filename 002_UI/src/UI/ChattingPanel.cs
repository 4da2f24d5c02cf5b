namespace UI
{
    /// <summary>
    /// The guild chat window. HaveNewChatting marks unread chat for the chat buttons' new marks;
    /// opening the window reads it.
    /// </summary>
    [UIManager.UIAtt("ChattingPanel")]
    public class ChattingPanel : UI
    {
        public static bool HaveNewChatting;

        public override bool IsStackable()
        {
            return true;
        }

        private void OnEnable()
        {
            HaveNewChatting = false;
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<ChattingPanel>();
        }
    }
}
