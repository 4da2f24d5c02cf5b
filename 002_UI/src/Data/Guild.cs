/*
 * Holds one guild's fields for display, filled by the Init overload that matches the server
 * message or ranking row at hand. Most overloads go through Set for number, name, level and master
 * name, then add the fields that their source carries. Any field a source does not carry keeps
 * whatever value the instance already held.
 */
namespace Data
{
    /// <summary>
    /// A guild as a list, a ranking or the player's own guild shows it.
    /// </summary>
    public class Guild
    {
        public enum RankType
        {
            Colosseum,
            Plunder,
        }

        public int No;
        public string Name = string.Empty;
        public int Level;
        public int JoinLevel;
        public bool IsPublic;
        public int ColoRanking;
        public int ColoScore;
        public int PlunderRanking;
        public int PlunderScore;
        /// <summary>
        /// Written only by the WaitAcceptInviteList overload, as is inviterName.
        /// </summary>
        public Schema.Enums.GuildGrade.Type InviterGade;
        /// <summary>The guild's chat lines, of the player's own guild.</summary>
        public readonly System.Collections.Generic.List<Message.Module.Synchronize.GuildChat.Data> Chats = new System.Collections.Generic.List<Message.Module.Synchronize.GuildChat.Data>();

        string masterName = string.Empty;
        string inviterName = string.Empty;

        public string GetMasterName()
        {
            return masterName;
        }

        public string GetInviterName()
        {
            return inviterName;
        }

        public void Init(Message.Module.Guild.Searching.Info info)
        {
            Set(info.GuildNo, info.Name, info.Level, info.MasterName);
            JoinLevel = info.JoinLevel;
            IsPublic = info.IsPublic;
        }

        public void Init(Message.Module.Guild.RequestJoinList.Info info)
        {
            Set(info.GuildNo, info.Name, info.Level, info.MasterName);
            JoinLevel = info.JoinLevel;
            IsPublic = info.IsPublic;
        }

        public void Init(Message.Module.Guild.WaitAcceptInviteList.Info info)
        {
            Set(info.GuildNo, info.Name, info.Level, info.MasterName);
            JoinLevel = info.JoinLevel;
            IsPublic = info.IsPublic;
            inviterName = info.InviterName;
            InviterGade = info.InviterGrade;
        }

        /// <summary>
        /// A colosseum total packs wins and losses with the score (UserDataManager.ScoreInfo); a
        /// plunder total is the treasure.
        /// </summary>
        public void Init(Schema.Data.GuildRankingItem item, RankType type)
        {
            Set(item.GuildNo, item.Name, item.Level, item.MasterName);
            // Only the ranking and score of the chosen type are written; the other type's pair
            // keeps its earlier value, which is 0 on a new instance.
            if (type == RankType.Colosseum)
            {
                ColoRanking = item.Rank;
                // ScoreInfo.GetScore takes only the score out of the packed total; the plunder
                // branch below casts its total straight to int.
                ColoScore = UserDataManager.ScoreInfo.GetScore(item.Total);
            }
            else
            {
                PlunderRanking = item.Rank;
                PlunderScore = (int)item.Total;
            }
        }

        /// <summary>
        /// The player's own guild in the plunder ranking.
        /// </summary>
        public void Init(Message.Module.Plunder.GuildRanking msg)
        {
            // This overload skips Set: No and Name stay as they were, and only the plunder pair,
            // the master name and the level change.
            PlunderRanking = msg.MyGuildRank;
            PlunderScore = (int)msg.MyGuildTotal;
            masterName = msg.MyGuildMasterName;
            Level = msg.MyGuildLevel;
        }

        public void Init(Message.Module.Guild.GuildInfomation info)
        {
            Set(info.GuildNo, info.Name, info.Level, info.MasterName);
            JoinLevel = info.JoinLevel;
            IsPublic = info.IsPublic;
        }
        /// <summary>
        /// Shared by every overload except the plunder ranking one.
        /// </summary>
        void Set(int no, string name, int level, string master)
        {
            No = no;
            Name = name;
            Level = level;
            masterName = master;
        }
    }
}
