// Stand-in for the game's server: a plain TCP server on 127.0.0.1 speaking the frame of the client's
// Galrolio.Network (Packet.cs, shared with the client) and decoding with Client.Unity.Serializer. It
// keeps one small user per account id in memory and answers each request with the message back,
// its result code set to success and the fields the client reads filled from the request and
// that user. No game rules beyond what a reply needs; a store purchase is never verified.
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

        readonly TcpListener listener;
        readonly Dictionary<string, User> users = new Dictionary<string, User>();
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
                                account = login.Id ?? string.Empty;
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
                                replies = Answer(user, msg);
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
                return user;
            }
        }

        List<object> Answer(User user, object msg)
        {
            var replies = new List<object> { msg };
            Succeed(msg);
            if (user != null && AnswerSocial(user, msg, replies))
                return replies;
            switch (msg)
            {
                case Login m:
                    m.UserNo = user.Idx;
                    m.GUID = user.Guid;
                    // 999, which the client's reader takes for the server
                    m.Platform = Schema.Enums.Platform.Type.Default;
                    replies.Add(user.Info());
                    replies.Add(SelfInfo(user));
                    var missions = new Mission();
                    foreach (int id in user.Missions)
                        missions.Missions.Add(new Schema.Data.Mission { Id = id });
                    replies.Add(missions);
                    break;
                case ErrorLog m:
                    Console.WriteLine("Client error: " + m.Text + "\n" + m.Stack);
                    replies.Clear();
                    break;
                case LinkAccount m:
                    m.Idx = user.Idx;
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

                case RefreshRudder m:
                    m.Rudder = user.Currency.Rudder;
                    m.RefreshKeyTime = user.Currency.RefreshRudder;
                    break;
                case RefreshTicket m:
                    m.Ticket = user.Currency.Ticket;
                    m.RefreshTicketTime = user.Currency.RefreshTicket;
                    break;
                case RefreshBlackRudder m:
                    m.BlackRudder = user.Currency.BlackRudder;
                    m.RefreshBlackRudderTime = user.Currency.RefreshBlackRudder;
                    break;

                case PurchaseItem m:
                    m.Result = Schema.Enums.ErrorCode.Type.ValidationFailed;
                    m.Currency = user.Currency;
                    break;
                case BuyShip m:
                    user.Ships.Add(m.Id);
                    break;
                case ChangeName m:
                    user.Name = m.Name;
                    break;
                case Message.Module.Play.TutorialNickName m:
                    user.Name = m.Name;
                    break;
                case Message.Module.Shop.RetryBoost m:
                    m.Currency = user.Currency;
                    break;

                case UpgradeCannon m:
                    user.CannonPower = m.Power;
                    user.CannonAccuracy = m.Accuracy;
                    user.CannonImpact = m.Impact;
                    break;
                case UpgradeTrap m:
                    int level;
                    user.Traps[m.Id] = (user.Traps.TryGetValue(m.Id, out level) ? level : 1) + 1;
                    break;
                case Combine m:
                    Schema.Data.Character combined = user.AddPirate(user.Pirate(m.Materials[0]).Id);
                    combined.Rank = user.Pirate(m.Materials[0]).Rank + 1;
                    user.RemovePirates(m.Materials);
                    m.Character = combined;
                    m.Currency = user.Currency;
                    break;
                case CombineEx m:
                    m.Character = user.Pirate(m.Materials[0]);
                    user.RemovePirates(m.Materials.GetRange(1, m.Materials.Count - 1));
                    m.Currency = user.Currency;
                    break;
                case EvolutionEx m:
                    user.RemovePirates(m.Materials);
                    user.Pirate(m.UID).Rank++;
                    break;
                case Awake m:
                    m.PreAwake = user.Pirate(m.UID).Awake;
                    m.CurAwake = ++user.Pirate(m.UID).Awake;
                    m.Currency = user.Currency;
                    break;
                case RollbackAwake m:
                    // back to the awakening before the last (each one goes a step up)
                    user.Pirate(m.UID).Awake = Math.Max(0, user.Pirate(m.UID).Awake - 1);
                    break;
                case EquipEvolution m:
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
                        m.WorldPvP.Infos.Add(new Schema.Data.WorldPvP.Info { Idx = other.Idx, Name = other.Name, Level = other.Level, Preset = other.Crew() });
                    break;
            }
            return replies;
        }

        /// <summary>
        /// Sets a message's Result, if it has one, to the member of its enum that means success.
        /// </summary>
        static void Succeed(object msg)
        {
            var result = msg.GetType().GetProperty("Result");
            if (result == null || !result.PropertyType.IsEnum)
                return;
            foreach (string name in successNames)
            {
                if (Enum.IsDefined(result.PropertyType, name))
                {
                    result.SetValue(msg, Enum.Parse(result.PropertyType, name), null);
                    return;
                }
            }
        }
    }
}
