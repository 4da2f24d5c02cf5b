namespace UI
{
    /// <summary>
    /// Blocks input while an ad plays.
    /// </summary>
    [UIManager.UIAtt("TempBlockPanel")]
    public class TempBlockPanel : BlockingPanel
    {
    }
}
