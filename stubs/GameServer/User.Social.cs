// Stand-in for the game's server: what one account keeps for plunder, guilds and mail.
using System;
using System.Collections.Generic;
using System.Linq;
using Schema.Data;

namespace GameServer
{
    partial class User
    {
        /// <summary>Treasure aboard on the voyage home from a raid, and the voyage's ticks (UTC).</summary>
        public int Treasure;
        public long VoyageBegin;
        public long VoyageEnd;
        /// <summary>Treasure brought home this season.</summary>
        public long PlunderTotal;

        /// <summary>The colosseum's score, wins and losses this season.</summary>
        public int ColosseumScore;
        public int ColosseumWins;
        public int ColosseumLosses;

        /// <summary>
        /// The three in one number, as the client reads a colosseum total: the score in the high 32
        /// bits, the wins in the next 16, the losses below them counted down from 0xFFFF.
        /// </summary>
        public long ColosseumTotal
        {
            get { return ((long)ColosseumScore << 32) | ((long)ColosseumWins << 16) | (0xFFFFL - ColosseumLosses); }
        }

        /// <summary>The account's ids on the platforms it linked.</summary>
        public readonly HashSet<string> Linked = new HashSet<string>();

        /// <summary>Sends a message on the account's connection (null while it has none).</summary>
        public Action<object> Push;

        public Guild Guild;
        public Schema.Enums.GuildGrade.Type GuildGrade;

        /// <summary>The account raided by the last raid it started (PlunderStart), until its clear.</summary>
        public int Raiding;
        /// <summary>The computer target (PlunderNpc id) of the last raid it started, until its clear.</summary>
        public int RaidingNpc;
        int lastMail = 1;

        /// <summary>A new account finds one welcome mail with 100 gold attached in its mailbox.</summary>
        public readonly List<Mail> Mails = new List<Mail> { new Mail { UID = 1, Type = Schema.Enums.Mail.Type.Normal, Attach = 100, Sender = "Harbour master", Message = "Welcome aboard" } };

        /// <summary>Sends a message to the account's connection while it is signed in.</summary>
        public void Tell(object msg)
        {
            if (Push != null)
                Push(msg);
        }

        /// <summary>Puts a new mail in the mailbox.</summary>
        public Mail Mail(Schema.Enums.Mail.Type type, string sender, string message, int attach = 0)
        {
            var mail = new Mail { UID = ++lastMail, Type = type, Sender = sender, Message = message, Attach = attach };
            Mails.Add(mail);
            return mail;
        }

        /// <summary>
        /// A crew of the account's first pirates on the first ship of the table (id 1, room for 5):
        /// a new account's presets, and the crews plunder and the colosseum meet.
        /// </summary>
        public Preset Crew(int count = 5)
        {
            var preset = new Preset { Id = 1, Slot = 1, CaptainUID = Pirates.Count > 0 ? Pirates[0].UID : 0 };
            preset.AllCharacters.AddRange(Pirates.Take(count));
            foreach (Character pirate in preset.AllCharacters)
                preset.Characters.Add(new Preset.ShipChracter { uid = pirate.UID, tableID = pirate.Id, lv = 1 });
            return preset;
        }

        /// <summary>
        /// The crew other players meet on the world map: the account's deployed preset.
        /// </summary>
        public Preset Deployed()
        {
            return Held(Preset(SelectedPresetSlot));
        }

        /// <summary>
        /// A preset with its pirates as the account holds them now (records, kind and level); a
        /// pirate the account no longer holds has left it.
        /// </summary>
        public Preset Held(Preset preset)
        {
            var held = new Preset { Id = preset.Id, Slot = preset.Slot, CaptainUID = preset.CaptainUID, Theme = preset.Theme };
            held.MapObjs.AddRange(preset.MapObjs);
            held.ShipDecos.AddRange(preset.ShipDecos);
            held.Floors.AddRange(preset.Floors);
            held.Masts.AddRange(preset.Masts);
            foreach (Preset.ShipChracter aboard in preset.Characters)
            {
                Character pirate = Pirates.Find(p => p.UID == aboard.uid);
                if (pirate == null)
                    continue;
                held.Characters.Add(new Preset.ShipChracter { uid = pirate.UID, tableID = pirate.Id, lv = LevelByExp(pirate.Exp), posx = aboard.posx, posy = aboard.posy });
                held.AllCharacters.Add(pirate);
            }
            return held;
        }

        // A pirate's level as the client's card reads its experience (level n from 50 * n * (n - 1)).
        static int LevelByExp(int exp)
        {
            int level = 1;
            while (50 * (level + 1) * level <= exp)
                level++;
            return level;
        }

        /// <summary>The crew the colosseum sends out: the same, in the colosseum's preset slot (4).</summary>
        public Preset ColosseumCrew()
        {
            Preset preset = Crew();
            preset.Slot = 4;
            return preset;
        }
    }

    /// <summary>
    /// A guild kept in the server's memory: its members with their grades, the players asking to
    /// join, the players it invited (with who invited them) and its chat.
    /// </summary>
    class Guild
    {
        public int No;
        public string Name;
        public int Level = 1;
        public int JoinLevel;
        public bool Public;
        public readonly List<User> Members = new List<User>();
        public readonly List<User> Applicants = new List<User>();
        public readonly Dictionary<User, User> Invited = new Dictionary<User, User>();
        public readonly List<Message.Module.Synchronize.GuildChat.Data> Chats = new List<Message.Module.Synchronize.GuildChat.Data>();

        public User Master
        {
            get { return Members.Find(m => m.GuildGrade == Schema.Enums.GuildGrade.Type.Captin) ?? Members[0]; }
        }
    }
}
