// Stand-in for the game's server: the state it keeps for one account.
using System;
using System.Collections.Generic;
using Message.Module.Authentication;
using Schema.Data;

namespace GameServer
{
    /// <summary>
    /// An account starts at the tutorial's first step (0), or at the step the server's setting
    /// STANDIN_TUTORIAL_STEP names (4: past the tutorial, so its login leads to the harbour), with full
    /// tickets and rudders, at level 5 (the crew screens' open levels), a few pirates and items of
    /// the shipped Card rows and a ship of table id 0 (the client's own "myship" map).
    /// </summary>
    partial class User
    {
        public readonly int Idx;
        public readonly string Guid = System.Guid.NewGuid().ToString("N");
        public string Name = string.Empty;
        public int TutorialStep = Server.Setting("STANDIN_TUTORIAL_STEP", 0);
        public int Level = 5;
        public readonly Currency Currency = new Currency
        {
            Gold = 1000, MagicBeer = 10, Ticket = 60, Rudder = 60, BlackRudder = 10,
            RefreshTicket = DateTime.UtcNow.Ticks, RefreshRudder = DateTime.UtcNow.Ticks, RefreshBlackRudder = DateTime.UtcNow.Ticks,
        };
        public readonly List<Character> Pirates = new List<Character>();
        // The ship the account sails (the client's "myship" map is of table id 1) is its own.
        public readonly List<int> Ships = new List<int> { 1 };
        public readonly Dictionary<int, int> Traps = new Dictionary<int, int>();
        public readonly Dictionary<int, Region> Regions = new Dictionary<int, Region>();
        public readonly List<int> Missions = new List<int> { 1, 2 };
        // The rivals beaten on the world map (their Idx).
        public readonly HashSet<int> Beaten = new HashSet<int>();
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
        }

        public Character Pirate(int uid)
        {
            return Pirates.Find(p => p.UID == uid) ?? new Character { UID = uid };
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

        public Character AddPirate(int id)
        {
            var pirate = new Character { UID = ++lastUid, Id = id };
            Pirates.Add(pirate);
            return pirate;
        }

        public void RemovePirates(IEnumerable<int> uids)
        {
            foreach (int uid in uids)
                Pirates.RemoveAll(p => p.UID == uid);
        }

        /// <summary>
        /// A region of the world map holds the enemy whose table id is the region's number.
        /// </summary>
        public Region Region(int id)
        {
            Region region;
            if (!Regions.TryGetValue(id, out region))
            {
                region = new Region { RegionId = id, Pos = id, RefreshTime = DateTime.UtcNow.Ticks };
                region.Infos.Add(new Region.Info { Id = id });
                Regions.Add(id, region);
            }
            return region;
        }

        public UserInfo Info()
        {
            var info = new UserInfo
            {
                Name = Name, TutorialStep = TutorialStep, UserLevel = Level, Currency = Currency, SelectedPresetSlot = 1,
                CannonPower = CannonPower, CannonAccuracy = CannonAccuracy, CannonImpact = CannonImpact,
            };
            info.Characters.AddRange(Pirates);
            info.Ships.AddRange(Ships);
            info.Mails.AddRange(Mails);
            // the selected slot holds a new account's ship: the first two pirates aboard
            info.Presets.Add(Crew(2));
            info.Presets.Add(ColosseumCrew());
            foreach (var trap in Traps)
                info.Traps.Add(new Trap { Id = trap.Key, Level = trap.Value });
            return info;
        }
    }
}
