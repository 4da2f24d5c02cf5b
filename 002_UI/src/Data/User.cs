/*
 * Holds one player's fields for display. InitUserData fills them from the client's own data in
 * UserDataManager.Instance; every other Init overload calls Set for index, name and level from a
 * server message or a ranking row. Each overload writes only the fields its source carries, and
 * the rest keep their defaults or earlier values.
 */
namespace Data
{
    /// <summary>
    /// A player as a profile, a ranking line or a guild member list shows it. -1 (and _Invalid for
    /// the grade) marks what the source did not tell.
    /// </summary>
    public class User
    {
        public enum RankType
        {
            Colosseum,
            Plunder,
            WantedPoint,
        }

        public int Idx = -1;
        public string Name = string.Empty;
        public int Level = -1;
        public int GuildNo = -1;
        public string GuildName = string.Empty;
        public Schema.Enums.GuildGrade.Type GuildMemberGrade = Schema.Enums.GuildGrade.Type._Invalid;
        public long LastConnect;
        public Card CaptinPirateData;
        public int ColoWin = -1;
        public int ColoScore = -1;
        public int PlunderScore = -1;
        public int WantedPoint = -1;

        public string GetName()
        {
            return Name;
        }

        /// <summary>
        /// The player of this client.
        /// </summary>
        public void InitUserData()
        {
            // Needs UserDataManager.Instance to be set; this method does not check it for null.
            var user = UserDataManager.Instance;
            Idx = user.UserIdx;
            Name = user.UserName;
            Level = user.UserLevel;
            GuildNo = user.GuildData.No;
            GuildName = user.GuildData.Name;
            GuildMemberGrade = user.GuildMemberGrade;
            CaptinPirateData = user.GetCaptrainData();
            WantedPoint = user.WantedPoint;
        }

        public void Init(Message.Module.Colosseum.PersnalInfo info)
        {
            // The player's own fields come first; the colosseum score and win count are then
            // unpacked from the packed total.
            InitUserData();
            ColoScore = UserDataManager.ScoreInfo.GetScore(info.Total);
            ColoWin = UserDataManager.ScoreInfo.GetWin(info.Total);
        }

        public void Init(Message.Module.Plunder.PersnalInfo info)
        {
            InitUserData();
            PlunderScore = (int)info.Total;
        }

        public void Init(Schema.Data.PersanlRankingItem item, RankType type)
        {
            Set(item.Idx, item.Name, item.Level);
            GuildNo = item.GuildNo;
            // Only the chosen type's field changes; for Colosseum, score and wins both come from
            // the one packed total. The other score fields stay -1 on a new instance.
            switch (type)
            {
                case RankType.Colosseum:
                    ColoScore = UserDataManager.ScoreInfo.GetScore(item.Total);
                    ColoWin = UserDataManager.ScoreInfo.GetWin(item.Total);
                    break;
                case RankType.Plunder:
                    PlunderScore = (int)item.Total;
                    break;
                case RankType.WantedPoint:
                    WantedPoint = (int)item.Total;
                    break;
            }
        }

        public void Init(Message.Module.Social.FriendList.Info info)
        {
            // GuildName is not carried here, so it keeps its earlier value.
            Set(info.Idx, info.Name, info.Level);
            GuildNo = info.GuildNo;
            LastConnect = info.LastConnect;
        }

        /// <summary>
        /// A member of the player's own guild (the only roster the server sends).
        /// </summary>
        public void Init(Schema.Data.GuildMember member)
        {
            Set(member.Idx, member.Name, member.Level);
            // Without UserDataManager.Instance, the guild number and name keep their -1 and empty
            // defaults.
            if (UserDataManager.Instance != null)
            {
                GuildNo = UserDataManager.Instance.GuildData.No;
                GuildName = UserDataManager.Instance.GuildData.Name;
            }
            GuildMemberGrade = member.Grade;
            LastConnect = member.LastConnect;
            ColoScore = member.ColosseumScore;
        }

        public void Init(Message.Module.Guild.WaitAcceptJoinList.Info info)
        {
            Set(info.Idx, info.Name, info.Level);
            // an applicant has no guild (a member's request to join is refused)
            GuildNo = 0;
            ColoScore = info.ColosseumScore;
            // The applicant's Online value is what fills LastConnect.
            LastConnect = info.Online;
        }

        void Set(int idx, string name, int level)
        {
            Idx = idx;
            Name = name;
            Level = level;
        }
    }
}
