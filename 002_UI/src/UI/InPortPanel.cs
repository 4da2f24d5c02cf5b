namespace UI
{
    /// <summary>
    /// The harbour's menu, shown by the port scene.
    /// </summary>
    [UIManager.UIAtt("InPortPanel")]
    public class InPortPanel : UI
    {
    }
}
