namespace UI
{
    /// <summary>
    /// The skip button over story talks: while it is skipping, talks finish and close on their own.
    /// </summary>
    [UIManager.UIAtt("SkipPanel")]
    public class SkipPanel : UI
    {
        static bool isSkiping;

        public static bool GetIsSkiping()
        {
            return isSkiping;
        }
    }
}
