namespace Metadata
{
    /// <summary>
    /// Shop row: the page it sells on (what it gives, Amount of it) and its price, in a currency
    /// (Currency) or, with Currency None, in real money through the store (Product, priced Cost in
    /// Money) or for watching a rewarded ad of a kind (Ads, one every Cooldown seconds).
    /// </summary>
    public class Shop : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly Enums.Common.Shop Tab;
        public readonly int Amount;
        public readonly Enums.Common.Currency Currency;
        public readonly int Price;
        public readonly string Product;
        public readonly string Cost;
        public readonly string Money;
        public readonly string Ads;
        public readonly int Cooldown;
    }
}
