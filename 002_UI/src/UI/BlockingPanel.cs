namespace UI
{
    /// <summary>
    /// Base of the panels that block input while something finishes: stackable, and Escape stops
    /// here.
    /// </summary>
    public abstract class BlockingPanel : UI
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
