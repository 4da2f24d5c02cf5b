namespace UI
{
    /// <summary>
    /// The battle menu under the colosseum screen, which hides it while open.
    /// </summary>
    [UIManager.UIAtt("StartSelectPanel")]
    public class StartSelectPanel : UI
    {
    }
}
