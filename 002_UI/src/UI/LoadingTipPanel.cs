namespace UI
{
    /// <summary>
    /// Only preloaded, by PatchScene.
    /// </summary>
    [UIManager.UIAtt("LoadingTipPanel")]
    public class LoadingTipPanel : UI
    {
    }
}
