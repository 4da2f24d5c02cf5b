// Stand-in for the game's server: what one account keeps for the shop, achievements, missions and ads.
using System.Collections.Generic;
using Schema.Data;

namespace GameServer
{
    partial class User
    {
        /// <summary>
        /// The deeds the achievements count, by the rule's name (Compose, Evolution...), and those
        /// of the day, which the daily missions count.
        /// </summary>
        public readonly Dictionary<string, int> Deeds = new Dictionary<string, int>(), DayDeeds = new Dictionary<string, int>();
        /// <summary>The achievement steps whose reward was given.</summary>
        public readonly List<int> Claimed = new List<int>();
        /// <summary>The daily missions whose reward was given.</summary>
        public readonly List<int> MissionsRewarded = new List<int>();
        /// <summary>The retries of the premium pack last opened, and the card it gave last.</summary>
        public readonly List<RetryBoost> Retries = new List<RetryBoost>();
        public int RetryCard;
        /// <summary>When each kind of rewarded ad may play again (UTC ticks).</summary>
        public readonly Dictionary<Schema.Enums.Ads.Type, long> NextAds = new Dictionary<Schema.Enums.Ads.Type, long>();

        /// <summary>
        /// Adds an amount to one currency (named as the client's Enums.Common.Currency).
        /// </summary>
        public void Give(string currency, int amount)
        {
            var held = typeof(Currency).GetProperty(currency);
            held.SetValue(Currency, (int)held.GetValue(Currency, null) + amount, null);
        }

        public void Count(string deed)
        {
            foreach (var deeds in new[] { Deeds, DayDeeds })
            {
                int done;
                deeds.TryGetValue(deed, out done);
                deeds[deed] = done + 1;
            }
        }
    }
}
