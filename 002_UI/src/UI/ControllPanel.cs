namespace UI
{
    /// <summary>
    /// Takes the touches that reach the field behind the panels; the user controller reads input
    /// only while it is shown and enabled.
    /// </summary>
    [UIManager.UIAtt("ControllPanel")]
    public class ControllPanel : UI
    {
        public bool IsEnabled
        {
            get { return isActiveAndEnabled; }
        }
    }
}
