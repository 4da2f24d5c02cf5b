// Stand-in for the game's server: its answers for the shop, achievements, missions and ads. Prices
// and rewards are the client's shipped tables' (Shop, Achievement, Mission); a price is taken with
// User.Pay, and the message's own error code refuses a player who holds too little.
using System.Collections.Generic;
using Message.Module.Port;
using Message.Module.Shop;
using Message.Module.Synchronize;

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
                    // a currency product: its price taken, its amount given on the currency its tab names,
                    // or on the card page a premium pack opened
                    var product = Tables.Row("Shop", "Id", m.Id);
                    if (product == null || product["Currency"] == "None" || !user.Pay(product["Currency"], product.Int("Price")))
                        m.Result = BuyShopItem.ErrorCode.ErrorNotEnoughCurrency;
                    else if (product["Tab"] == "Card")
                        replies.Add(OpenPack(user));
                    else
                        user.Give(product["Tab"], product.Int("Amount"));
                    m.Currency = user.Currency;
                    return true;
                case RewardAds m:
                    // the shop's offer of that kind of ad, once its cooldown from the last one is over
                    var offer = Tables.Rows("Shop").Find(row => row.ContainsKey("Ads") && row["Ads"] == m.Type.ToString());
                    long next;
                    if (offer == null || user.NextAds.TryGetValue(m.Type, out next) && next > System.DateTime.UtcNow.Ticks)
                    {
                        m.Result = RewardAds.ErrorCode.TooSoon;
                        return true;
                    }
                    user.Give(offer["Tab"], offer.Int("Amount"));
                    m.NextTime = user.NextAds[m.Type] = System.DateTime.UtcNow.AddSeconds(offer.Int("Cooldown")).Ticks;
                    m.Currency = user.Currency;
                    return true;
                case RewardMission m:
                    // one of the account's missions, done and not yet rewarded, gives its reward
                    var mission = Tables.Row("Mission", "Id", m.Id);
                    if (mission == null || !user.Missions.Contains(m.Id) || user.MissionsRewarded.Contains(m.Id) || Done(user.DayDeeds, mission["Type"]) < mission.Int("Value"))
                    {
                        m.Result = RewardMission.ErrorCode.NotDone;
                        return true;
                    }
                    user.MissionsRewarded.Add(m.Id);
                    user.Give(mission["RewardType"], mission.Int("RewardValue"));
                    m.Currency = user.Currency;
                    replies.Add(Missions(user));
                    return true;
                case RewardAchievement m:
                    // a step (Type, its id) finished and not yet claimed gives its reward
                    var step = Tables.Row("Achievement", "Id", m.Type);
                    if (step == null || user.Claimed.Contains(m.Type) || Score(user, step) < step.Int("Value1"))
                    {
                        m.Result = RewardAchievement.ErrorCode.ERROR_ETC;
                        return true;
                    }
                    user.Claimed.Add(m.Type);
                    user.Give(step["RewardType"], step.Int("RewardValue"));
                    m.RewardId = m.Type;
                    m.Currency = user.Currency;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// What an achievement step counts: the player's level, or the deeds of its rule (the kind's
        /// name before the underscore).
        /// </summary>
        static int Score(User user, Dictionary<string, string> step)
        {
            string rule = step["Type"].Split('_')[0];
            return rule == "UserLv" ? user.Level : Done(user.Deeds, rule);
        }

        static int Done(Dictionary<string, int> deeds, string deed)
        {
            int done;
            deeds.TryGetValue(deed, out done);
            return done;
        }

        /// <summary>
        /// The account's daily missions, each with the day's deeds done towards it.
        /// </summary>
        static Mission Missions(User user)
        {
            var missions = new Mission();
            foreach (int id in user.Missions)
            {
                var row = Tables.Row("Mission", "Id", id);
                missions.Missions.Add(new Schema.Data.Mission { Id = id, Value = row == null ? 0 : Done(user.DayDeeds, row["Type"]), Rewarded = user.MissionsRewarded.Contains(id) });
            }
            return missions;
        }

        /// <summary>
        /// A premium pack opened: one retry for each card of the pack (the PlatinumPack table), each
        /// as likely, and a first card drawn.
        /// </summary>
        static RetryBoost OpenPack(User user)
        {
            user.Retries.Clear();
            user.RetryCard = 0;
            var cards = Tables.Rows("PlatinumPack");
            foreach (var row in cards)
                user.Retries.Add(new Schema.Data.RetryBoost { Id = row.Int("Id"), Card = row.Int("Card"), Level = 1, PER = 100 / cards.Count });
            var reply = new RetryBoost { Currency = user.Currency };
            Draw(user, reply);
            return reply;
        }

        /// <summary>
        /// A card of the pack not drawn before takes the place of the last one drawn.
        /// </summary>
        static void Draw(User user, RetryBoost reply)
        {
            var left = user.Retries.FindAll(retry => retry.UID == 0);
            var drawn = left[random.Next(left.Count)];
            if (user.RetryCard != 0)
                user.RemovePirates(new[] { user.RetryCard });
            reply.DeleteCharacter = user.RetryCard;
            reply.NewCharacter = user.AddPirate(drawn.Card);
            user.RetryCard = drawn.UID = reply.NewCharacter.UID;
            reply.Retries.AddRange(user.Retries);
        }

        static readonly System.Random random = new System.Random();

        /// <summary>
        /// After the request has gone through (its price taken): a retry boost draws again while
        /// the pack has retries left; then the deeds are counted.
        /// </summary>
        static void AfterAnswer(User user, object msg, List<object> replies)
        {
            var retry = msg as RetryBoost;
            if (retry != null && retry.Result == RetryBoost.ErrorCode.Done)
            {
                if (user.Retries.Exists(r => r.UID == 0))
                    Draw(user, retry);
                else
                    retry.Result = RetryBoost.ErrorCode.OutofRetry;
            }
            Achieve(user, msg, replies);
        }

        /// <summary>
        /// Counts the deeds the achievements and missions count, once the request has gone
        /// through, and tells the client its missions then.
        /// </summary>
        static void Achieve(User user, object msg, List<object> replies)
        {
            if (msg is Combine combine && combine.Result == Combine.ErrorCode.Ok || msg is CombineEx combineEx && combineEx.Character != null)
                user.Count("Compose");
            else if (msg is EvolutionEx evolution && evolution.Result == EvolutionEx.ErrorCode.Ok)
                user.Count("Evolution");
            else if (msg is UseExpItem use && use.Result == UseExpItem.ErrorCode.Ok)
                user.Count("Drunken");
            else if (msg is EquipWeapon weapon && weapon.Result == EquipWeapon.ErrorCode.Ok || msg is EquipArmor armor && armor.Result == EquipArmor.ErrorCode.Ok || msg is EquipAccessory accessory && accessory.Result == EquipAccessory.ErrorCode.Ok)
                user.Count("EquipItem");
            else
                return;
            replies.Add(Missions(user));
        }
    }
}
