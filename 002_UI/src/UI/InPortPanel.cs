namespace UI
{
    /// <summary>
    /// The harbour's menu, shown by the port scene: one button for each screen the harbour opens
    /// (the openers are in InPortPanel.*.cs, by screen).
    /// </summary>
    [UIManager.UIAtt("InPortPanel")]
    public partial class InPortPanel : UI
    {
    }
}
