// Stand-in for the game's server: its answers for plunder, the colosseum, rankings, guilds,
// friends and mail. Opponents are the other accounts; a plunder search fills the places they leave
// with computer targets (the PlunderNpc table), whose won raid brings its Treasure aboard, no mail;
// guilds live in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Message.Module.Guild;
using Schema.Data;
using Grade = Schema.Enums.GuildGrade.Type;

namespace GameServer
{
    public partial class Server
    {
        const int Opponents = 3;
        // The voyage home (no table names it).
        static readonly TimeSpan Voyage = TimeSpan.FromMinutes(10);
        // The colosseum score a win adds (no table names it).
        const int Win = 100;
        static readonly DateTime SeasonBegin = DateTime.UtcNow.Date;
        static readonly DateTime SeasonEnd = SeasonBegin.AddDays(7);

        readonly List<Guild> guilds = new List<Guild>();
        int lastGuildNo;

        /// <summary>
        /// Fills the reply (msg) of these modules and puts first what must reach the client before
        /// it; false for other messages.
        /// </summary>
        bool AnswerSocial(User user, object msg, List<object> replies)
        {
            // at login, the guild's chat so far
            if (msg is Message.Module.Authentication.Login && user.Guild != null)
            {
                var chats = new Message.Module.Synchronize.GuildChat();
                chats.Chats.AddRange(user.Guild.Chats);
                replies.Add(chats);
            }
            // the account's id on a platform it links (Instagram), by which its friends name it
            var link = msg as Message.Module.Synchronize.LinkAccount;
            if (link != null && !string.IsNullOrEmpty(link.Id))
                user.Linked.Add(link.Id);
            switch (msg)
            {
                case Message.Module.Plunder.PersnalInfo m:
                    m.Treasure = user.Treasure;
                    m.BeginTime = user.VoyageBegin;
                    m.EndTime = user.VoyageEnd;
                    m.MaxTreasure = user.Treasure;
                    m.Total = user.PlunderTotal;
                    m.Rank = Ranked(u => u.PlunderTotal).IndexOf(user) + 1;
                    m.Rate = m.Rank * 100 / users.Count;
                    m.BeginSeason = SeasonBegin.Ticks;
                    m.EndSeason = m.NextSeason = SeasonEnd.Ticks;
                    break;
                case Message.Module.Plunder.TakeTreasure m:
                    user.Treasure = Tables.Row("Plunder", "Id", m.Id).Int("StartTreasure");
                    user.VoyageBegin = DateTime.UtcNow.Ticks;
                    user.VoyageEnd = DateTime.UtcNow.Add(Voyage).Ticks;
                    break;
                case Message.Module.Plunder.PlunderArrive m:
                    user.PlunderTotal += user.Treasure;
                    m.Treasure = user.Treasure;
                    m.Total = user.PlunderTotal;
                    m.Idx = user.Idx;
                    user.Treasure = 0;
                    user.VoyageBegin = user.VoyageEnd = 0;
                    break;
                case Message.Module.Plunder.Search m:
                    // the search's price (Config's Plunder RefreshGold)
                    if (!user.Pay("Gold", Tables.Config("Plunder").Int("RefreshGold")))
                        m.Result = Message.Module.Plunder.Search.ErrorCode.SystemError;
                    else
                    {
                        foreach (User other in Others(user).Where(o => o.Pirates.Count > 0).Take(Opponents))
                            m.Infos.Add(new Message.Module.Plunder.Search.Info { Idx = other.Idx, Name = other.Name, Treasure = other.Treasure, UserLevel = other.Level, Preset = other.Deployed() });
                        // the places the rivals leave go to computer targets (the PlunderNpc table)
                        m.NPCs.AddRange(Tables.Rows("PlunderNpc").Select(row => row.Int("Id")).Take(Opponents - m.Infos.Count));
                    }
                    m.Currency = user.Currency;
                    break;
                case Message.Module.Plunder.PlunderStart m:
                    user.Raiding = m.Idx;
                    user.RaidingNpc = m.NPC;
                    break;
                case Message.Module.Plunder.PlunderClear m:
                    // a computer target won: its table treasure comes aboard, no mail
                    if (user.RaidingNpc != 0)
                        user.Treasure += Tables.Row("PlunderNpc", "Id", user.RaidingNpc).Int("Treasure");
                    user.RaidingNpc = 0;
                    // the raid won: the raided account's treasure aboard goes to the raider; each is told by mail
                    User raided = ByIdx(user.Raiding);
                    user.Raiding = 0;
                    if (raided == null)
                        break;
                    int haul = raided.Treasure;
                    raided.Treasure = 0;
                    user.Treasure += haul;
                    raided.Tell(new Message.Module.PostBox.AddMail { Mail = raided.Mail(Schema.Enums.Mail.Type.Defense, user.Name, "Raided you: " + haul + " treasure taken") });
                    replies.Insert(0, new Message.Module.PostBox.AddMail { Mail = user.Mail(Schema.Enums.Mail.Type.Attack, raided.Name, "Raided: " + haul + " treasure taken") });
                    break;
                case Message.Module.Plunder.PersnalRanking m:
                    Rank(m.Infos, Ranked(u => u.PlunderTotal), u => u.PlunderTotal);
                    m.MyRank = Ranked(u => u.PlunderTotal).IndexOf(user) + 1;
                    m.MyTotal = user.PlunderTotal;
                    break;
                case Message.Module.Plunder.GuildRanking m:
                    RankGuilds(m.Infos, g => g.Members.Sum(u => u.PlunderTotal));
                    if (user.Guild != null)
                    {
                        m.MyGuildRank = m.Infos.FindIndex(i => i.GuildNo == user.Guild.No) + 1;
                        m.MyGuildTotal = user.Guild.Members.Sum(u => u.PlunderTotal);
                        m.MyGuildMasterName = user.Guild.Master.Name;
                        m.MyGuildLevel = user.Guild.Level;
                    }
                    break;

                case Message.Module.Colosseum.PersnalInfo m:
                    m.Rank = Ranked(u => u.ColosseumTotal).IndexOf(user) + 1;
                    m.Rate = m.Rank * 100 / users.Count;
                    m.Total = user.ColosseumTotal;
                    m.BeginSeason = SeasonBegin.Ticks;
                    m.EndSeason = SeasonEnd.Ticks;
                    break;
                case Message.Module.Colosseum.Clear m:
                    if (m.Win)
                    {
                        user.ColosseumScore += Win;
                        user.ColosseumWins++;
                    }
                    else
                        user.ColosseumLosses++;
                    m.Total = user.ColosseumTotal;
                    m.Rank = Ranked(u => u.ColosseumTotal).IndexOf(user) + 1;
                    m.Rate = m.Rank * 100 / users.Count;
                    m.Currency = user.Currency;
                    break;
                case Message.Module.Colosseum.PersnalRanking m:
                    Rank(m.Infos, Ranked(u => u.ColosseumTotal), u => u.ColosseumTotal);
                    m.MyRank = Ranked(u => u.ColosseumTotal).IndexOf(user) + 1;
                    m.MyTotal = user.ColosseumTotal;
                    break;
                case Message.Module.Colosseum.GuildRanking m:
                    RankGuilds(m.Infos, g => g.Members.Sum(u => u.ColosseumScore));
                    break;
                case Message.Module.Colosseum.Search m:
                    // The rival is another account with a crew (its colosseum preset, slot 4), else a crew like the player's own.
                    User rival = Others(user).FirstOrDefault(u => u.Pirates.Count > 0);
                    m.Name = rival != null ? rival.Name : "Pirate " + (users.Count + 1);
                    m.Score = rival != null ? rival.ColosseumScore : 0;
                    m.Characters.AddRange(rival != null ? rival.Held(rival.Preset(4)).AllCharacters : user.Crew().AllCharacters);
                    user.Currency.Ticket = Math.Max(0, user.Currency.Ticket - 1);
                    // a ticket spent starts the wait for the next one
                    if (user.Currency.RefreshTicket < DateTime.UtcNow.Ticks)
                        user.Currency.RefreshTicket = NextRefresh("Ticket");
                    m.Currency = user.Currency;
                    break;
                case Message.Module.Synchronize.PersnalWantedRanking m:
                    Rank(m.Infos, Ranked(u => u.WantedPoint), u => u.WantedPoint);
                    var wanted = Wanted(user);
                    m.MyRank = wanted.Ranking;
                    m.MyRate = wanted.Rate;
                    m.MyTotal = wanted.Point;
                    break;

                case Message.Module.Social.FriendList m:
                    // each id names an account by its sign-in or by a platform it linked
                    foreach (string account in m.Accounts)
                    {
                        User friend;
                        if (users.TryGetValue(account, out friend) || (friend = users.Values.FirstOrDefault(u => u.Linked.Contains(account))) != null)
                            m.Infos.Add(new Message.Module.Social.FriendList.Info { Idx = friend.Idx, Name = friend.Name, Level = friend.Level, LastConnect = friend.LastConnect, GuildNo = friend.Guild?.No ?? 0 });
                    }
                    break;

                case Message.Module.PostBox.OpenMail m:
                    // the attachment is gold; a PvP report's Attach is its replay's number
                    Mail opened = user.Mails.Find(mail => mail.UID == m.UID);
                    if (opened == null)
                        break;
                    user.Mails.Remove(opened);
                    if (opened.Type != Schema.Enums.Mail.Type.PvP)
                        user.Currency.Gold += opened.Attach;
                    replies.Insert(0, new Message.Module.Synchronize.Currency { Value = user.Currency });
                    break;

                default:
                    return AnswerGuild(user, msg, replies);
            }
            return true;
        }

        bool AnswerGuild(User user, object msg, List<object> replies)
        {
            Guild guild = user.Guild;
            switch (msg)
            {
                case Searching m:
                    foreach (Guild g in guilds.Where(g => string.IsNullOrEmpty(m.Keyword) || g.Name.Contains(m.Keyword)))
                        m.Infos.Add(new Searching.Info { GuildNo = g.No, Name = g.Name, Level = g.Level, JoinLevel = g.JoinLevel, IsPublic = g.Public, MasterName = g.Master.Name });
                    break;
                case CreateGuild m:
                    // the guild's price (Config's Guild CreateGold)
                    replies.Insert(0, new Message.Module.Synchronize.Currency { Value = user.Currency });
                    if (!user.Pay("Gold", Tables.Config("Guild").Int("CreateGold")))
                    {
                        m.Result = CreateGuild.ErrorCode.Fail;
                        break;
                    }
                    Leave(user);
                    guild = new Guild { No = ++lastGuildNo, Name = m.Name, JoinLevel = m.JoinLevel, Public = m.Public };
                    guilds.Add(guild);
                    Join(user, guild, Grade.Captin);
                    replies.Insert(0, SelfInfo(user));
                    break;
                case RequestJoin m:
                    Guild asked = guilds.Find(g => g.No == m.GuildNo);
                    if (guild != null)
                    {
                        m.Result = RequestJoin.ErrorCode.AlreadyJoinGuild;
                        replies.Insert(0, SelfInfo(user));
                    }
                    else if (asked != null && !asked.Applicants.Contains(user))
                        asked.Applicants.Add(user);
                    break;
                case CancelJoinGuild m:
                    guilds.ForEach(g => { if (g.No == m.GuildNo) g.Applicants.Remove(user); });
                    break;
                case RequestJoinList m:
                    foreach (Guild g in guilds.Where(g => g.Applicants.Contains(user)))
                        m.Infos.Add(new RequestJoinList.Info { GuildNo = g.No, Name = g.Name, Level = g.Level, JoinLevel = g.JoinLevel, IsPublic = g.Public, MasterName = g.Master.Name });
                    break;
                case WaitAcceptInviteList m:
                    foreach (Guild g in guilds.Where(g => g.Invited.ContainsKey(user)))
                        m.Infos.Add(new WaitAcceptInviteList.Info
                        {
                            GuildNo = g.No, Name = g.Name, Level = g.Level, JoinLevel = g.JoinLevel, IsPublic = g.Public, MasterName = g.Master.Name,
                            InviterName = g.Invited[user].Name, InviterGrade = g.Invited[user].GuildGrade,
                        });
                    break;
                case AcceptInvite m:
                    Guild inviting = guilds.Find(g => g.No == m.GuildNo && g.Invited.ContainsKey(user));
                    if (inviting != null)
                    {
                        Leave(user);
                        Join(user, inviting, Grade.FirstTroops);
                        m.GuildName = inviting.Name;
                        replies.Insert(0, SelfInfo(user));
                    }
                    break;
                case RejectInvite m:
                    guilds.ForEach(g => { if (g.No == m.GuildNo) g.Invited.Remove(user); });
                    break;
                case RequestInvite m:
                    User invited = ByIdx(m.Target);
                    if (guild != null && invited != null)
                        guild.Invited[invited] = user;
                    break;
                case GuildMembers m:
                    if (guild != null)
                        foreach (User member in guild.Members)
                            m.Members.Add(new GuildMember { Idx = member.Idx, Name = member.Name, Level = member.Level, Grade = member.GuildGrade, LastConnect = member.LastConnect });
                    break;
                case WaitAcceptJoinList m:
                    if (guild != null)
                        foreach (User applicant in guild.Applicants)
                            m.Infos.Add(new WaitAcceptJoinList.Info { Idx = applicant.Idx, Name = applicant.Name, Level = applicant.Level, Online = DateTime.UtcNow.Ticks });
                    break;
                case AcceptJoin m:
                    User joining = ByIdx(m.Target);
                    if (guild == null || joining == null)
                        break;
                    guild.Applicants.Remove(joining);
                    if (joining.Guild != null)
                        m.Result = AcceptJoin.ErrorCode.AlreadyJoinGuild;
                    else
                        Join(joining, guild, Grade.FirstTroops);
                    break;
                case RejectJoin m:
                    if (guild != null)
                        guild.Applicants.RemoveAll(u => u.Idx == m.Target);
                    break;
                case UpdateMemberGrade m:
                    User promoted = ByIdx(m.Target);
                    if (promoted != null && guild != null && promoted.Guild == guild)
                        promoted.GuildGrade = m.Type;
                    break;
                case Mandate m:
                    User captain = ByIdx(m.MemberIdx);
                    if (captain != null && guild != null && captain.Guild == guild)
                    {
                        captain.GuildGrade = Grade.Captin;
                        user.GuildGrade = Grade.DeputyCaptin;
                        replies.Insert(0, SelfInfo(user));
                    }
                    break;
                case DropMember m:
                    User dropped = ByIdx(m.DropMemberIdx);
                    if (dropped != null && guild != null && dropped.Guild == guild)
                        Leave(dropped);
                    break;
                case LeaveGuild m:
                    Leave(user);
                    replies.Insert(0, SelfInfo(user));
                    break;
                case NameChange m:
                    // the rename's price (Config's NameChange Guild, in gems as a player's rename)
                    replies.Insert(0, new Message.Module.Synchronize.Currency { Value = user.Currency });
                    if (guild == null || !user.Pay("Cash", Tables.Config("NameChange").Int("Guild")))
                        m.Result = NameChange.ErrorCode.Fail;
                    else
                        guild.Name = m.GuildName;
                    break;
                case GuildInfomation m:
                    Guild shown = guilds.Find(g => g.No == m.GuildNo);
                    if (shown != null)
                    {
                        m.Name = shown.Name;
                        m.Level = shown.Level;
                        m.JoinLevel = shown.JoinLevel;
                        m.IsPublic = shown.Public;
                        m.MasterName = shown.Master.Name;
                    }
                    break;
                case Chat m:
                    // a line of the guild's chat, told at once to the other members online (no grade: the
                    // chat's wire form has none of the grades the game uses)
                    if (guild == null)
                    {
                        m.Result = Chat.ErrorCode.NotFoundGuild;
                        break;
                    }
                    var line = new Message.Module.Synchronize.GuildChat.Data { No = guild.Chats.Count + 1, Nick = user.Name, Message = m.Message, Timestamp = DateTime.UtcNow.Ticks };
                    guild.Chats.Add(line);
                    m.GuildNo = guild.No;
                    m.ChatNo = line.No;
                    m.Nick = line.Nick;
                    m.Timestamp = line.Timestamp;
                    var told = new Message.Module.Synchronize.GuildChat();
                    told.Chats.Add(line);
                    foreach (User member in guild.Members.Where(u => u != user))
                        member.Tell(told);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// What the server tells a player about themself: their guild. The grade is left out, as
        /// this message's wire form has none of the grades the game uses (the member list has them).
        /// </summary>
        static Message.Module.Synchronize.GetUserInfo SelfInfo(User user)
        {
            return new Message.Module.Synchronize.GetUserInfo
            {
                Idx = user.Idx, Name = user.Name, Level = user.Level, LastConnect = user.LastConnect,
                GuildNo = user.Guild != null ? user.Guild.No : 0,
                GuildName = user.Guild != null ? user.Guild.Name : string.Empty,
            };
        }

        void Join(User user, Guild guild, Grade grade)
        {
            user.Guild = guild;
            user.GuildGrade = grade;
            guild.Members.Add(user);
            guilds.ForEach(g => { g.Applicants.Remove(user); g.Invited.Remove(user); });
        }

        void Leave(User user)
        {
            Guild guild = user.Guild;
            if (guild == null)
                return;
            guild.Members.Remove(user);
            user.Guild = null;
            if (guild.Members.Count == 0)
                guilds.Remove(guild);
            else if (user.GuildGrade == Grade.Captin)
                guild.Members[0].GuildGrade = Grade.Captin;
        }

        User ByIdx(int idx)
        {
            return users.Values.FirstOrDefault(u => u.Idx == idx);
        }

        IEnumerable<User> Others(User user)
        {
            return users.Values.Where(u => u != user).OrderBy(u => u.Idx);
        }

        List<User> Ranked(Func<User, long> total)
        {
            return users.Values.OrderByDescending(total).ThenBy(u => u.Idx).ToList();
        }

        static void Rank(List<PersanlRankingItem> infos, List<User> ranked, Func<User, long> total)
        {
            foreach (User u in ranked)
                infos.Add(new PersanlRankingItem { Idx = u.Idx, Name = u.Name, Level = u.Level, Rank = infos.Count + 1, Total = total(u), GuildNo = u.Guild?.No ?? 0 });
        }

        void RankGuilds(List<GuildRankingItem> infos, Func<Guild, long> total)
        {
            foreach (Guild g in guilds.OrderByDescending(total).ThenBy(g => g.No))
                infos.Add(new GuildRankingItem { GuildNo = g.No, Name = g.Name, Level = g.Level, MasterName = g.Master.Name, Rank = infos.Count + 1, Total = total(g) });
        }
    }
}
