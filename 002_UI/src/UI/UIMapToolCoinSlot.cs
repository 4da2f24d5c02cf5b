namespace UI
{
    /// <summary>
    /// A pirate's slot in the map tool's crew list, named so the list can be walked by name.
    /// </summary>
    public class UIMapToolCoinSlot : UICoinSlot
    {
        public void SetName(string name)
        {
            gameObject.name = name;
        }
    }
}
