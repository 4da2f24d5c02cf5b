namespace UI
{
    /// <summary>
    /// Blocks input until the server answers a request. Escape stops here.
    /// </summary>
    [UIManager.UIAtt("NetworkPreWaitPanel")]
    public class NetworkPreWaitPanel : UI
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
