namespace Metadata
{
    /// <summary>
    /// Ship decoration row: its prefab, how it takes damage, and its price in the map tool.
    /// </summary>
    public class ShipDeco : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly string Prefab;
        public readonly Enums.MapObj.DisposeType Dispose;
        public readonly int OpenLv;
        public readonly Enums.Common.Currency Currency;
        public readonly int Price;
    }
}
