namespace UI
{
    /// <summary>
    /// Shown while the colosseum plays matches on its own.
    /// </summary>
    [UIManager.UIAtt("AutoPlayPanel")]
    public class AutoPlayPanel : UI
    {
    }
}
