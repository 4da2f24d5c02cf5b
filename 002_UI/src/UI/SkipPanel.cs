namespace UI
{
    /// <summary>
    /// The skip button over story talks: once pressed, talks finish and close on their own until
    /// the panel goes away.
    /// </summary>
    [UIManager.UIAtt("SkipPanel")]
    public class SkipPanel : UI
    {
        static bool isSkiping;

        public static bool GetIsSkiping()
        {
            return isSkiping;
        }

        public void OnClickSkip()
        {
            isSkiping = true;
        }

        protected internal override void OnDestroy()
        {
            isSkiping = false;
            base.OnDestroy();
        }
    }
}
