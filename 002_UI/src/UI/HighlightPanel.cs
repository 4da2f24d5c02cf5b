namespace UI
{
    /// <summary>
    /// A guide overlay over the battle deck; while it is open, deck clicks pass even after a drag.
    /// </summary>
    [UIManager.UIAtt("HighlightPanel")]
    public class HighlightPanel : UI
    {
    }
}
