// Stand-in for the game's server: the state it keeps for one account.
using System;
using System.Collections.Generic;
using System.Linq;
using Message.Module.Authentication;
using Schema.Data;

namespace GameServer
{
    /// <summary>
    /// An account starts at the tutorial's first step (0), or at the step the server's setting
    /// STANDIN_TUTORIAL_STEP names (4: past the tutorial, so its login leads to the harbour), with full
    /// tickets and rudders, at level 5 (the crew screens' open levels) or the one STANDIN_USER_LEVEL
    /// names, a few pirates and items of the shipped Card rows and a ship of table id 0 (the client's
    /// own "myship" map).
    /// </summary>
    partial class User
    {
        public readonly int Idx;
        public readonly string Guid = System.Guid.NewGuid().ToString("N");
        public string Name = string.Empty;
        public int TutorialStep = Server.Setting("STANDIN_TUTORIAL_STEP", 0);
        /// <summary>When the account was withdrawn (UTC ticks), 0 while it is not.</summary>
        public long Withdrawn;
        /// <summary>When the account last signed in (UTC ticks).</summary>
        public long LastConnect;
        public int Level = Server.Setting("STANDIN_USER_LEVEL", 5);
        public readonly Currency Currency = new Currency
        {
            Gold = 1000, MagicBeer = 10, Ticket = 60, Rudder = 60, BlackRudder = 10,
            RefreshTicket = DateTime.UtcNow.Ticks, RefreshRudder = DateTime.UtcNow.Ticks, RefreshBlackRudder = DateTime.UtcNow.Ticks,
        };
        public readonly List<Character> Pirates = new List<Character>();
        // The ship the account sails (the client's "myship" map is of table id 1) is its own.
        public readonly List<int> Ships = new List<int> { 1 };
        public readonly Dictionary<int, int> Traps = new Dictionary<int, int>();
        /// <summary>The decorations the account owns: how many of each table id.</summary>
        public readonly Dictionary<int, int> Decorations = new Dictionary<int, int>();
        /// <summary>The account's ship presets by slot, and the slot it sails with.</summary>
        public readonly Dictionary<int, Preset> Presets = new Dictionary<int, Preset>();
        public int SelectedPresetSlot = 1;
        public readonly Dictionary<int, Region> Regions = new Dictionary<int, Region>();
        public readonly List<int> Missions = new List<int> { 1, 2 };
        // The rivals beaten on the world map (their Idx).
        public readonly HashSet<int> Beaten = new HashSet<int>();
        // The wanted point, and the PvP wins and losses that moved it.
        public int WantedPoint, PvPWins, PvPLosses;
        public readonly List<TrainingSlot> TrainingSlots = new List<TrainingSlot>();
        public int CannonPower = 1;
        public int CannonAccuracy = 1;
        public int CannonImpact = 1;
        int lastUid;

        public User(int idx)
        {
            Idx = idx;
            // five pirates (the crew of the preset), two spares, two weapons
            foreach (int id in new[] { 101, 101, 102, 103, 102, 101, 102, 201, 201 })
                AddPirate(id);
            // one rank up: grade 3, the lowest that can awaken
            Pirates[3].Rank = 1;
            // the selected slot holds a new account's ship, the first two pirates aboard; the
            // colosseum's slot (4) the crew of five
            Presets[1] = Crew(2);
            Presets[4] = ColosseumCrew();
        }

        /// <summary>
        /// The card of that uid; a uid the account doesn't hold throws UnknownCard, which refuses
        /// the request.
        /// </summary>
        public Character Pirate(int uid)
        {
            Character found = Pirates.Find(p => p.UID == uid);
            if (found == null)
                throw new UnknownCard();
            return found;
        }

        public class UnknownCard : Exception
        {
        }

        /// <summary>
        /// Takes a price in one currency (named as the client's Enums.Common.Currency): false, and
        /// nothing taken, when the user holds too little.
        /// </summary>
        public bool Pay(string currency, int amount)
        {
            var held = typeof(Currency).GetProperty(currency);
            int have = (int)held.GetValue(Currency, null);
            if (have < amount)
                return false;
            held.SetValue(Currency, have - amount, null);
            return true;
        }

        /// <summary>
        /// A card's grade, as the client reads it: its table row's rank raised by its own ranks.
        /// </summary>
        public static int Grade(Character card)
        {
            return Tables.Row("Card", "Id", card.Id).Int("Rank") + card.Rank;
        }

        /// <summary>
        /// An item's rank: its own, or its table row's while it has none.
        /// </summary>
        public static int ItemRank(int id, int rank)
        {
            return rank > 0 ? rank : Tables.Row("Card", "Id", id).Int("Rank");
        }

        public static bool IsPirate(Character card)
        {
            var row = Tables.Row("Card", "Id", card.Id);
            return row != null && row["CharType"] == "Pirate";
        }

        public Character AddPirate(int id)
        {
            // unique among the server's accounts, as a fight's record looks both crews up by uid
            var pirate = new Character { UID = (Idx - 1) * 1000 + ++lastUid, Id = id, Count = 1 };
            Pirates.Add(pirate);
            return pirate;
        }

        public void RemovePirates(IEnumerable<int> uids)
        {
            foreach (int uid in uids)
                Pirates.RemoveAll(p => p.UID == uid);
        }

        /// <summary>
        /// A region of the world map holds the enemies of the client's RegionEnemy rows that name it.
        /// </summary>
        public Region Region(int id)
        {
            Region region;
            if (!Regions.TryGetValue(id, out region))
            {
                region = new Region { RegionId = id, Pos = id, RefreshTime = DateTime.UtcNow.AddSeconds(Server.Setting("STANDIN_REGION_REFRESH", 3600)).Ticks };
                region.Infos.AddRange(Tables.Rows("RegionEnemy").Where(row => row.Int("Region") == id).Select(row => new Region.Info { Id = row.Int("Id") }));
                // the coin ships sail in the first region
                if (id == 1)
                    region.Infos.AddRange(Tables.Rows("RegionEnemy").Where(row => row["Figure"] == "Coin").Select(row => new Region.Info { Id = row.Int("Id") }));
                Regions.Add(id, region);
            }
            return region;
        }

        public UserInfo Info()
        {
            var info = new UserInfo
            {
                Name = Name, TutorialStep = TutorialStep, UserLevel = Level, Currency = Currency, SelectedPresetSlot = SelectedPresetSlot,
                CannonPower = CannonPower, CannonAccuracy = CannonAccuracy, CannonImpact = CannonImpact,
            };
            info.Characters.AddRange(Pirates);
            info.Ships.AddRange(Ships);
            info.Mails.AddRange(Mails);
            foreach (int slot in PresetSlots)
                info.Presets.Add(Held(Preset(slot)));
            info.Themes.AddRange(Themes);
            foreach (var trap in Traps)
                info.Traps.Add(new Trap { Id = trap.Key, Level = trap.Value });
            foreach (var deco in Decorations)
                info.Decorations.Add(new Decoration { Id = deco.Key, Count = deco.Value });
            info.TrainingSlots.AddRange(TrainingSlots);
            return info;
        }
    }
}
