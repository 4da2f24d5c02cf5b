namespace UI
{
    /// <summary>
    /// Only preloaded, by PatchScene.
    /// </summary>
    [UIManager.UIAtt("ExtensionPanel")]
    public class ExtensionPanel : UI
    {
    }
}
