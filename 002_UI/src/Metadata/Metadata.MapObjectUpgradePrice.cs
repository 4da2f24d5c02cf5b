namespace Metadata
{
    /// <summary>
    /// Upgrade prices of a map object, indexed by its current level.
    /// </summary>
    public class MapObjectUpgradePrice : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        [List(new string[] { "Lv0", "Lv1", "Lv2", "Lv3", "Lv4", "Lv5", "Lv6", "Lv7", "Lv8", "Lv9", "Lv10" })]
        public readonly int[] lvPrice;
    }
}
