namespace UI
{
    /// <summary>
    /// Blocks input until the server answers a request.
    /// </summary>
    [UIManager.UIAtt("NetworkPreWaitPanel")]
    public class NetworkPreWaitPanel : BlockingPanel
    {
    }
}
