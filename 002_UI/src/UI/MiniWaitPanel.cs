namespace UI
{
    /// <summary>
    /// Blocks input while the map tool reloads a preset. Escape stops here.
    /// </summary>
    [UIManager.UIAtt("MiniWaitPanel")]
    public class MiniWaitPanel : UI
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
