// Stand-in for the game's server: its answers for the daily login reward and its time leap, and
// for coupons.
using System.Collections.Generic;
using Message.Module.Authentication;
using Message.Module.Shop;
using Message.Module.Synchronize;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>
        /// Fills the reply (msg) of these messages, adding what goes with it; false for the others
        /// and for a login, whose own answer follows.
        /// </summary>
        bool AnswerBoot(User user, object msg, List<object> replies)
        {
            switch (msg)
            {
                case Login m when user.Withdrawn == 0:
                    // before the user's info, which then holds the day's card
                    bool moved = user.MoveDailyOn();
                    replies.Add(new RewardDaily { DailyId = user.DailyId, DailyDay = user.DailyDay, IsDailyRewardOn = moved });
                    return false;
                case DailyRewardTimeLeap m:
                    // the rest of the week once, for the price the client's Config names
                    int price = Tables.Config("Daily").Int("TimeLeapCash");
                    if (user.DailyDay >= User.DailyDays)
                        m.Result = DailyRewardTimeLeap.ErrorCode.AlreadyReceived;
                    else if (!user.Pay("Cash", price))
                        m.Result = DailyRewardTimeLeap.ErrorCode.NotEnoughCash;
                    else
                    {
                        while (user.DailyDay < User.DailyDays)
                            m.Rewards.Add(user.AddPirate(user.DailyReward(++user.DailyDay)));
                        replies.Insert(0, new Currency { Value = user.Currency });
                    }
                    return true;
                case RewardCoupon m:
                    if (string.IsNullOrWhiteSpace(m.Code))
                        m.Result = RewardCoupon.ErrorCode.InvalidCode;
                    else if (!user.Coupons.Add(m.Code.Trim()))
                        m.Result = RewardCoupon.ErrorCode.AlreadyUsed;
                    return true;
            }
            return false;
        }
    }
}
