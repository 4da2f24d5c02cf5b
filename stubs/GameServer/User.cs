// Stand-in for the game's server: the state it keeps for one account.
using System;
using System.Collections.Generic;
using Message.Module.Authentication;
using Schema.Data;

namespace GameServer
{
    /// <summary>
    /// An account starts past the tutorial (step 4), so its login leads to the harbour, with full
    /// tickets and rudders, no pirates and a ship of table id 0 (the client's own "myship" map).
    /// </summary>
    class User
    {
        public readonly int Idx;
        public readonly string Guid = System.Guid.NewGuid().ToString("N");
        public string Name = string.Empty;
        public int TutorialStep = 4;
        public readonly Currency Currency = new Currency
        {
            Gold = 1000, Ticket = 60, Rudder = 60, BlackRudder = 10,
            RefreshTicket = DateTime.UtcNow.Ticks, RefreshRudder = DateTime.UtcNow.Ticks, RefreshBlackRudder = DateTime.UtcNow.Ticks,
        };
        public readonly List<Character> Pirates = new List<Character>();
        public readonly List<int> Ships = new List<int>();
        public readonly Dictionary<int, int> Traps = new Dictionary<int, int>();
        public int CannonPower = 1;
        public int CannonAccuracy = 1;
        public int CannonImpact = 1;
        int lastUid;

        public User(int idx)
        {
            Idx = idx;
        }

        public Character Pirate(int uid)
        {
            return Pirates.Find(p => p.UID == uid) ?? new Character { UID = uid };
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

        public UserInfo Info()
        {
            var info = new UserInfo
            {
                Name = Name, TutorialStep = TutorialStep, UserLevel = 1, Currency = Currency, SelectedPresetSlot = 1,
                CannonPower = CannonPower, CannonAccuracy = CannonAccuracy, CannonImpact = CannonImpact,
            };
            info.Characters.AddRange(Pirates);
            info.Ships.AddRange(Ships);
            foreach (var trap in Traps)
                info.Traps.Add(new Trap { Id = trap.Key, Level = trap.Value });
            return info;
        }
    }
}
