namespace UI
{
    /// <summary>
    /// Blocks input while the map tool reloads a preset.
    /// </summary>
    [UIManager.UIAtt("MiniWaitPanel")]
    public class MiniWaitPanel : BlockingPanel
    {
    }
}
