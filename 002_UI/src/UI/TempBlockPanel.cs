namespace UI
{
    /// <summary>
    /// Blocks input while an ad plays. Escape stops here.
    /// </summary>
    [UIManager.UIAtt("TempBlockPanel")]
    public class TempBlockPanel : UI
    {
        public override bool IsStackable()
        {
            return true;
        }

        public override bool CanEscape()
        {
            return false;
        }
    }
}
