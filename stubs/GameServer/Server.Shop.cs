// Stand-in for the game's server: its answers for the shop, achievements, missions and ads. Prices
// and rewards are the client's shipped tables' (Shop, Achievement, Mission); a price is taken with
// User.Pay, and the message's own error code refuses a player who holds too little.
using System.Collections.Generic;
using Message.Module.Shop;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>
        /// Fills the reply (msg) of these messages; false for other messages.
        /// </summary>
        bool AnswerShop(User user, object msg, List<object> replies)
        {
            switch (msg)
            {
                case BuyShopItem m:
                    // a currency product: its price taken, its amount given on the currency its tab names
                    var product = Tables.Row("Shop", "Id", m.Id);
                    if (product == null || product["Currency"] == "None" || !user.Pay(product["Currency"], product.Int("Price")))
                        m.Result = BuyShopItem.ErrorCode.ErrorNotEnoughCurrency;
                    else
                        user.Give(product["Tab"], product.Int("Amount"));
                    m.Currency = user.Currency;
                    return true;
            }
            return false;
        }
    }
}
