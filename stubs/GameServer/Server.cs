// Stand-in for the game's server: a plain TCP server on 127.0.0.1 speaking the frame of the client's
// Galrolio.Network (Packet.cs, shared with the client) and decoding with Client.Unity.Serializer. It
// keeps one small user per account id in memory and answers each request with the replies its
// handler expects, computed from the request and that user: the request's message with its result
// code and the fields the client reads filled, and the messages the client waits for beside it (the
// account's data at login, new amounts, the other accounts as rivals, rankings, friends and guilds);
// a request the client waits for no reply to gets none. A price the client's tables name is taken
// from the user, and a request it can't pay or that names a card it doesn't hold is refused with the
// message's own code; a sign-in of an account signed in on another open connection is refused with
// Duplicated_Login. No game rules beyond what a reply needs; a store purchase is never verified.
// Settings (environment): STANDIN_TUTORIAL_STEP (new accounts' tutorial step, default 0),
// STANDIN_VERSION (the client version it takes, default the one the client runs),
// STANDIN_REGION_REFRESH (seconds until a region's ships are renewed, default 3600),
// STANDIN_USER_LEVEL (new accounts' level, default 5).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Engine.Framework;
using Message.Module.Authentication;
using Message.Module.Port;
using Message.Module.Shop;
using Message.Module.Synchronize;
using Message.Module.Tool;

namespace GameServer
{
    public partial class Server
    {
        static readonly Dictionary<uint, Type> messages = new Dictionary<uint, Type>();
        static readonly string[] successNames = { "Success", "SUCCESS", "Ok", "Done", "None", "ERROR_SUCCESS" };
        static readonly string[] notFoundNames = { "ErrorCantFindCharacter", "SlotNotFound", "NotFound", "NotExistCharacter" };

        readonly TcpListener listener;
        readonly Dictionary<string, User> users = new Dictionary<string, User>();
        // each signed-in account's connection
        readonly Dictionary<string, TcpClient> online = new Dictionary<string, TcpClient>();
        int lastIdx;

        static Server()
        {
            foreach (Type type in typeof(Login).Assembly.GetTypes())
            {
                if (type.IsClass && type.Namespace != null && type.Namespace.StartsWith(Packet.MessageSpace))
                    messages[Packet.Hash(type.FullName)] = type;
            }
        }

        public Server(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            var thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    var thread = new Thread(() => Serve(client));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                User user = null;
                string account = null;
                uint mid, pid;
                MemoryStream body;
                try
                {
                    while (Packet.Read(stream, out mid, out pid, out body))
                    {
                        Type type;
                        if (!messages.TryGetValue(pid, out type))
                        {
                            Console.WriteLine("Unknown message {0:X}", pid);
                            continue;
                        }
                        try
                        {
                            object msg = Packet.Model.Deserialize(body, null, type);
                            var login = msg as Login;
                            if (login != null)
                            {
                                string id = login.Id ?? string.Empty;
                                TcpClient other;
                                lock (users)
                                {
                                    // the account signed in on another connection still open: refused
                                    if (online.TryGetValue(id, out other) && other != client && !(other.Client.Poll(0, SelectMode.SelectRead) && other.Available == 0))
                                    {
                                        login.Result = Login.ErrorCode.Duplicated_Login;
                                        lock (stream)
                                            Packet.Write(stream, login);
                                        continue;
                                    }
                                    online[id] = client;
                                }
                                account = id;
                                user = SignIn(account);
                                // what other sessions tell this account (a guild's chat) goes out on this connection
                                user.Push = reply =>
                                {
                                    try
                                    {
                                        lock (stream)
                                            Packet.Write(stream, reply);
                                    }
                                    catch (System.Exception e) when (e is IOException || e is ObjectDisposedException)
                                    {
                                    }
                                };
                            }
                            if (user == null && !(msg is Encript))
                            {
                                Console.WriteLine(type.Name + " before login, dropped");
                                continue;
                            }

                            List<object> replies;
                            lock (users)
                            {
                                if (msg is DeleteAccount)
                                    users.Remove(account);
                                try
                                {
                                    replies = Answer(user, msg);
                                }
                                catch (User.UnknownCard)
                                {
                                    replies = Refuse(msg);
                                }
                            }
                            lock (stream)
                                foreach (object reply in replies)
                                    Packet.Write(stream, reply);
                        }
                        catch (System.Exception e) when (!(e is IOException))
                        {
                            Console.WriteLine(type.Name + ": " + e.Message);
                        }
                    }
                }
                catch (System.Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                }
                TcpClient signedIn;
                lock (users)
                    if (account != null && online.TryGetValue(account, out signedIn) && signedIn == client)
                        online.Remove(account);
            }
        }

        User SignIn(string account)
        {
            lock (users)
            {
                User user;
                if (!users.TryGetValue(account, out user))
                {
                    user = new User(++lastIdx);
                    users.Add(account, user);
                }
                user.LastConnect = DateTime.UtcNow.Ticks;
                return user;
            }
        }

        List<object> Answer(User user, object msg)
        {
            var replies = new List<object> { msg };
            Succeed(msg);
            if (user != null && (AnswerBoot(user, msg, replies) || AnswerSocial(user, msg, replies) || AnswerMapTool(user, msg, replies)
                || AnswerBattle(user, msg, replies) || AnswerShop(user, msg, replies)))
                return replies;
            if (user != null && AnswerTraining(user, msg))
                return replies;
            switch (msg)
            {
                case Login m when user.Withdrawn != 0:
                    // a withdrawn account is answered with its withdrawal, which the player may cancel
                    replies[0] = new Withdraw { CommitDate = user.Withdrawn };
                    break;
                case Withdraw m:
                    m.CommitDate = user.Withdrawn = DateTime.UtcNow.Ticks;
                    break;
                case CancelWithdraw m:
                    user.Withdrawn = 0;
                    m.Idx = user.Idx;
                    break;
                case Login m:
                    m.UserNo = user.Idx;
                    m.GUID = user.Guid;
                    // 999, which the client's reader takes for the server
                    m.Platform = Schema.Enums.Platform.Type.Default;
                    replies.Add(user.Info());
                    replies.Add(SelfInfo(user));
                    replies.Add(Missions(user));
                    replies.Add(Wanted(user));
                    break;
                case Encript m:
                    // the version this server takes: STANDIN_VERSION, else the one the client runs
                    string version = Environment.GetEnvironmentVariable("STANDIN_VERSION");
                    if (!string.IsNullOrEmpty(version))
                        m.Versions = new List<string> { version };
                    break;
                case ErrorLog m:
                    Console.WriteLine("Client error: " + m.Text + "\n" + m.Stack);
                    replies.Clear();
                    break;
                case LinkAccount m:
                    // the client waits for no reply to a link
                    replies.Clear();
                    break;

                case SetCash m: user.Currency.Cash = m.Cash; break;
                case SetGold m: user.Currency.Gold = m.Gold; break;
                case SetHonor m: user.Currency.Honor = m.Honor; break;
                case SetMagicBeer m: user.Currency.MagicBeer = m.MagicBeer; break;
                case SetRudder m:
                    user.Currency.Rudder = m.Rudder;
                    user.Currency.RefreshRudder = m.RefreshTime;
                    break;
                case SetTicket m:
                    user.Currency.Ticket = m.Ticket;
                    user.Currency.RefreshTicket = m.RefreshTime;
                    break;
                case SetBlackRudder m:
                    user.Currency.BlackRudder = m.BlackRudder;
                    user.Currency.RefreshBlackRudder = m.RefreshTime;
                    break;
                case CreateCharacter m:
                    Schema.Data.Character created = user.AddPirate(m.Id);
                    created.Exp = m.Exp;
                    created.Weapon = m.Weapon;
                    m.UID = created.UID;
                    break;

                // The client asks once a wait is over: one comes back, and the next wait (the
                // Refresh seconds of the client's Config element) starts.
                case RefreshRudder m:
                    if (user.Currency.RefreshRudder <= DateTime.UtcNow.Ticks)
                    {
                        user.Currency.Rudder++;
                        user.Currency.RefreshRudder = NextRefresh("Key");
                    }
                    m.Rudder = user.Currency.Rudder;
                    m.RefreshKeyTime = user.Currency.RefreshRudder;
                    break;
                case RefreshTicket m:
                    if (user.Currency.RefreshTicket <= DateTime.UtcNow.Ticks)
                    {
                        user.Currency.Ticket++;
                        user.Currency.RefreshTicket = NextRefresh("Ticket");
                    }
                    m.Ticket = user.Currency.Ticket;
                    m.RefreshTicketTime = user.Currency.RefreshTicket;
                    break;
                case RefreshBlackRudder m:
                    if (user.Currency.RefreshBlackRudder <= DateTime.UtcNow.Ticks)
                    {
                        user.Currency.BlackRudder++;
                        user.Currency.RefreshBlackRudder = NextRefresh("PlunderRudder");
                    }
                    m.BlackRudder = user.Currency.BlackRudder;
                    m.RefreshBlackRudderTime = user.Currency.RefreshBlackRudder;
                    break;

                case PurchaseItem m:
                    m.Result = Schema.Enums.ErrorCode.Type.ValidationFailed;
                    m.Currency = user.Currency;
                    break;
                case BuyShip m:
                    // a ship of gold, else of cash
                    var ship = Tables.Row("Ship", "Id", m.Id);
                    if (!Pay(user, replies, ship.Int("Gold") > 0 ? "Gold" : "Cash", Math.Max(ship.Int("Gold"), ship.Int("Cash"))))
                        m.Result = BuyShip.ErrorCode.NotEnoughCurrency;
                    else
                        user.Ships.Add(m.Id);
                    break;
                case BuyDecoration m:
                    var deco = Tables.Row("ShipDeco", "Id", m.Id);
                    if (!Pay(user, replies, deco["Currency"], deco.Int("Price")))
                        m.Result = BuyDecoration.ErrorCode.NotEnoughCurrency;
                    else
                    {
                        int owned;
                        user.Decorations.TryGetValue(m.Id, out owned);
                        user.Decorations[m.Id] = owned + 1;
                    }
                    break;
                case ChangeName m:
                    // the first name is free (TutorialNickName), a new one costs cash
                    if (!Pay(user, replies, "Cash", Tables.Config("NameChange").Int("User")))
                        m.Result = ChangeName.ErrorCode.NotEnoughCurrency;
                    else
                        user.Name = m.Name;
                    break;
                case Message.Module.Play.TutorialNickName m:
                    user.Name = m.Name;
                    break;
                case Message.Module.Play.TutorialStep m:
                    // the client moves its own step on and waits for no reply
                    user.TutorialStep++;
                    replies.Clear();
                    break;
                case Message.Module.Shop.RetryBoost m:
                    m.Currency = user.Currency;
                    // its codes name no currency: too little cash leaves the card not retried
                    if (!user.Pay("Cash", Tables.Config("Boost").Int("Retry")))
                        m.Result = Message.Module.Shop.RetryBoost.ErrorCode.NotRetry;
                    break;

                case UpgradeCannon m:
                    // the levels sent are the targets; each level passed costs its row's price
                    int cannonPrice = Price("AccuracyPrice", user.CannonAccuracy, m.Accuracy) + Price("PowerPrice", user.CannonPower, m.Power) + Price("ImpactPrice", user.CannonImpact, m.Impact);
                    if (!Pay(user, replies, "Gold", cannonPrice))
                    {
                        m.Result = UpgradeCannon.ErrorCode.NotEnoughCurrency;
                        break;
                    }
                    user.CannonPower = m.Power;
                    user.CannonAccuracy = m.Accuracy;
                    user.CannonImpact = m.Impact;
                    break;
                case UpgradeTrap m:
                    int level;
                    level = user.Traps.TryGetValue(m.Id, out level) ? level : 1;
                    if (!Pay(user, replies, "Gold", Tables.Row("MapObjectUpgradePrice", "Id", m.Id).Int("Lv" + level)))
                        m.Result = UpgradeTrap.ErrorCode.NotEnoughCurrency;
                    else
                        user.Traps[m.Id] = level + 1;
                    break;
                case Combine m:
                    Schema.Data.Character material = user.Pirate(m.Materials[0]);
                    m.Currency = user.Currency;
                    if (!user.Pay("Gold", Tables.Row("Combine", "Rank", User.Grade(material)).Int("Gold")))
                    {
                        m.Result = Combine.ErrorCode.ErrorNotEnoughCurrency;
                        break;
                    }
                    Schema.Data.Character combined = user.AddPirate(material.Id);
                    combined.Rank = material.Rank + 1;
                    user.RemovePirates(m.Materials);
                    m.Character = combined;
                    break;
                case CombineEx m:
                    // the first material is the result, one rank up; the others are used up
                    Schema.Data.Character result = user.Pirate(m.Materials[0]);
                    m.Currency = user.Currency;
                    if (!user.Pay("Gold", Tables.Row("Combine", "Rank", User.Grade(result)).Int("Gold")))
                    {
                        m.Result = CombineEx.ErrorCode.ErrorNotEnoughCurrency;
                        break;
                    }
                    result.Rank++;
                    user.RemovePirates(m.Materials.Skip(1));
                    m.Character = result;
                    break;
                case EvolutionEx m:
                    if (!Pay(user, replies, "Gold", Tables.Row("Evolution", "Rank", User.Grade(user.Pirate(m.UID))).Int("Gold")))
                    {
                        m.Result = EvolutionEx.ErrorCode.NotEnoughCurrency;
                        break;
                    }
                    user.RemovePirates(m.Materials);
                    user.Pirate(m.UID).Rank++;
                    break;
                case Awake m:
                    Schema.Data.Character awoken = user.Pirate(m.UID);
                    var awake = Tables.Config("Awake");
                    m.Currency = user.Currency;
                    // past the last of the card's five awake skills (A_Skill0..4)
                    if (awoken.Awake >= 5)
                    {
                        m.Result = Awake.ErrorCode.AwakeEnd;
                        break;
                    }
                    if (user.Currency.Gold < awake.Int("Gold") || !user.Pay("MagicBeer", awake.Int("Beer")))
                    {
                        m.Result = Awake.ErrorCode.CanTNotEnough;
                        break;
                    }
                    user.Pay("Gold", awake.Int("Gold"));
                    m.PreAwake = awoken.Awake;
                    m.CurAwake = ++awoken.Awake;
                    break;
                case RollbackAwake m:
                    // back to the awakening before the last (each one goes a step up)
                    user.Pirate(m.UID).Awake = Math.Max(0, user.Pirate(m.UID).Awake - 1);
                    break;
                case EquipEvolution m:
                    // the source is an item, or a pirate whose worn weapon or armour of the
                    // material's id goes one rank up (rank 0: the item's table row's)
                    Schema.Data.Character source = user.Pirate(m.SourceUID);
                    bool loose = !User.IsPirate(source), worn = !loose && source.Weapon == user.Pirate(m.MaterialUID).Id;
                    int rank = loose ? User.ItemRank(source.Id, source.Rank) : worn ? User.ItemRank(source.Weapon, source.WeaponRank) : User.ItemRank(source.Armor, source.ArmorRank);
                    if (!Pay(user, replies, "Gold", Tables.Row("EquipEvolution", "Rank", rank).Int("Gold")))
                    {
                        m.Result = EquipEvolution.ErrorCode.NotEnoughCurrency;
                        break;
                    }
                    if (loose)
                        source.Rank = rank + 1;
                    else if (worn)
                        source.WeaponRank = rank + 1;
                    else
                        source.ArmorRank = rank + 1;
                    user.RemovePirates(new[] { m.MaterialUID });
                    break;
                case EquipWeapon m:
                    Schema.Data.Character weapon = user.Pirate(m.ItemUID);
                    user.Pirate(m.CharacterUID).Weapon = weapon.Id;
                    user.Pirate(m.CharacterUID).WeaponLv = weapon.Exp;
                    user.Pirate(m.CharacterUID).WeaponRank = weapon.Rank;
                    user.RemovePirates(new[] { m.ItemUID });
                    break;
                case EquipArmor m:
                    Schema.Data.Character armor = user.Pirate(m.ItemUID);
                    user.Pirate(m.CharacterUID).Armor = armor.Id;
                    user.Pirate(m.CharacterUID).ArmorLv = armor.Exp;
                    user.Pirate(m.CharacterUID).ArmorRank = armor.Rank;
                    user.RemovePirates(new[] { m.ItemUID });
                    break;
                case EquipAccessory m:
                    Schema.Data.Character accessory = user.Pirate(m.ItemUID);
                    user.Pirate(m.CharacterUID).Accessory = accessory.Id;
                    user.Pirate(m.CharacterUID).AccLv = accessory.Exp;
                    user.RemovePirates(new[] { m.ItemUID });
                    break;
                case ToggleFavorite m:
                    user.Pirate(m.CharacterUID).Favorite = m.Favorite;
                    break;
                case UseExpItem m:
                    // an experience item holds the experience it gives
                    user.Pirate(m.CharacterUID).Exp += user.Pirate(m.ItemUID).Exp;
                    user.RemovePirates(new[] { m.ItemUID });
                    break;

                case Message.Module.WorldMap.RegionInfo m:
                    m.Info = user.Region(m.Region);
                    // the other accounts with a crew sail as rivals
                    m.WorldPvP = new Schema.Data.WorldPvP();
                    foreach (User other in Others(user).Where(o => o.Pirates.Count > 0))
                        m.WorldPvP.Infos.Add(new Schema.Data.WorldPvP.Info { Idx = other.Idx, Name = other.Name, Level = other.Level, Preset = other.Deployed(), Wanted = other.WantedPoint, Clear = user.Beaten.Contains(other.Idx) ? 1 : 0 });
                    break;
            }
            if (user != null)
                AfterAnswer(user, msg, replies);
            return replies;
        }

        /// <summary>
        /// Takes a price that the client's tables name from the user; the client learns the amounts
        /// the user then holds from a Currency message before the reply. False, and nothing taken,
        /// when the user holds too little.
        /// </summary>
        static bool Pay(User user, List<object> replies, string currency, int amount)
        {
            replies.Insert(0, new Message.Module.Synchronize.Currency { Value = user.Currency });
            return user.Pay(currency, amount);
        }

        /// <summary>
        /// The gold for raising a cannon stat from one level to another: the ShipStat row of each
        /// level passed.
        /// </summary>
        static int Price(string column, int from, int to)
        {
            int price = 0;
            for (int lv = from; lv < to; lv++)
                price += Tables.Row("ShipStat", "Lv", lv).Int(column);
            return price;
        }

        /// <summary>
        /// When the next of a currency that comes back with time is due: the Refresh seconds of
        /// its element of the client's Config from now.
        /// </summary>
        public static long NextRefresh(string element)
        {
            return DateTime.UtcNow.AddSeconds(Tables.Config(element).Int("Refresh")).Ticks;
        }

        /// <summary>
        /// A whole-number setting of the server (an environment variable), or its default.
        /// </summary>
        public static int Setting(string name, int value)
        {
            int set;
            return int.TryParse(Environment.GetEnvironmentVariable(name), out set) ? set : value;
        }

        /// <summary>
        /// The answer to a request naming a card the account doesn't hold: the message with its
        /// code for a card not found, or no answer when it has none.
        /// </summary>
        static List<object> Refuse(object msg)
        {
            return SetResult(msg, notFoundNames) ? new List<object> { msg } : new List<object>();
        }

        /// <summary>
        /// Sets a message's Result, if it has one, to the member of its enum that means success.
        /// </summary>
        static void Succeed(object msg)
        {
            SetResult(msg, successNames);
        }

        // Sets a message's Result to the first of these members its enum has; false when none.
        static bool SetResult(object msg, string[] names)
        {
            var result = msg.GetType().GetProperty("Result");
            if (result == null || !result.PropertyType.IsEnum)
                return false;
            foreach (string name in names)
            {
                if (Enum.IsDefined(result.PropertyType, name))
                {
                    result.SetValue(msg, Enum.Parse(result.PropertyType, name), null);
                    return true;
                }
            }
            return false;
        }
    }
}
