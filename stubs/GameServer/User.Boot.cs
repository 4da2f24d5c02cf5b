// Stand-in for the game's server: what one account keeps for its daily login reward and coupons.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class User
    {
        /// <summary>The days of a daily reward's week: the Reward1..Reward7 cards of its row.</summary>
        public const int DailyDays = 7;

        /// <summary>
        /// The daily reward's week (the first RewardDailyNormal row), its day (1 to 7, 0 before the
        /// first login) and the UTC date the day last moved on.
        /// </summary>
        public readonly int DailyId = Tables.Rows("RewardDailyNormal")[0].Int("Id");
        public int DailyDay;
        DateTime dailyDate;

        /// <summary>The coupon codes the account used, each once.</summary>
        public readonly HashSet<string> Coupons = new HashSet<string>();

        /// <summary>
        /// On the first login of a UTC day the day moves on, a new week after the seventh, and
        /// that day's card is given, and the daily missions begin anew; false when it already
        /// moved on today.
        /// </summary>
        public bool MoveDailyOn()
        {
            if (dailyDate == DateTime.UtcNow.Date)
                return false;
            dailyDate = DateTime.UtcNow.Date;
            MissionsRewarded.Clear();
            DayDeeds.Clear();
            DailyDay = DailyDay % DailyDays + 1;
            AddPirate(DailyReward(DailyDay));
            return true;
        }

        public int DailyReward(int day)
        {
            return Tables.Row("RewardDailyNormal", "Id", DailyId).Int("Reward" + day);
        }
    }
}
