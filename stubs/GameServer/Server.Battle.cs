// Stand-in for the game's server: its answers at the end of a battle (a region's clear and its
// reward, a world PvP fight's result and the wanted point it moves, the defeat's gunpowder
// recharge for gems), the replays it keeps of the uploaded fights, and a friendly match (its start
// answered with the other player's deployed preset, for no price; its end taken and logged,
// nothing moved, no reply).
using System.Collections.Generic;
using Message.Module.Play;
using Schema.Data;

namespace GameServer
{
    public partial class Server
    {
        // The wanted points a PvP win adds and a loss takes.
        const int WantedWin = 100, WantedLoss = 50;
        // Every uploaded fight, by its number (its Replay.Id).
        readonly Dictionary<int, Replay> replays = new Dictionary<int, Replay>();

        /// <summary>
        /// Fills the reply (msg) of a battle's end or a replay's load; false for other messages.
        /// </summary>
        bool AnswerBattle(User user, object msg, List<object> replies)
        {
            switch (msg)
            {
                case RegionClear m:
                    // The enemy's row names the reward: its gold to the player, its experience to
                    // each pirate of the crew it sails with.
                    Dictionary<string, string> enemy = Tables.Row("RegionEnemy", "Id", m.Id);
                    m.Gold = enemy.Int("Gold");
                    user.Currency.Gold += m.Gold;
                    foreach (Character pirate in user.Deployed().AllCharacters)
                    {
                        pirate.Exp += enemy.Int("Exp");
                        m.SyncExps.Add(new SyncExp { CharacterUID = pirate.UID, CharacterExp = pirate.Exp });
                    }
                    user.Region(m.Region).Infos.ForEach(info => info.Clear |= info.Id == m.Id);
                    m.Currency = user.Currency;
                    break;
                case CoinModeStart m:
                    // the client waits for no reply to a coin ship's start
                    replies.Clear();
                    break;
                case CoinModeClear m:
                    // Coin mode pays its score in the coin ship's gold a point.
                    m.Currency = user.Currency;
                    user.Currency.Gold += m.Score * Tables.Row("RegionEnemy", "Id", m.Id).Int("Gold");
                    break;
                case GunpowerRecharge m:
                    // the defeat's recharge costs the gems (cash) of the UserLevel row of the account's level
                    if (!Pay(user, replies, "Cash", Tables.Row("UserLevel", "Lv", user.Level).Int("GunpowderRecharge")))
                        m.Result = GunpowerRecharge.ErrorCode.NotEnoughCurrency;
                    break;
                case WorldPvPClearEx m:
                    // a win adds wanted points, a loss takes some (the tables name neither): the
                    // tally and the point reach the client before the reply
                    user.WantedPoint = System.Math.Max(0, user.WantedPoint + (m.Win ? WantedWin : -WantedLoss));
                    if (m.Win)
                        user.Beaten.Add(m.Idx);
                    user.PvPWins += m.Win ? 1 : 0;
                    user.PvPLosses += m.Win ? 0 : 1;
                    replies.Insert(0, Wanted(user));
                    replies.Insert(0, new Message.Module.Synchronize.UpdateWantedPoint { Win = user.PvPWins, Lose = user.PvPLosses, Score = user.WantedPoint, Time = System.DateTime.UtcNow.Ticks });
                    if (m.Replay == null)
                        break;
                    // The fight is kept, and reported to the rival by a PvP mail that carries it.
                    m.Replay.Id = replays.Count + 1;
                    replays.Add(m.Replay.Id, m.Replay);
                    User rival = ByIdx(m.Idx);
                    if (rival != null)
                        rival.Tell(new Message.Module.PostBox.AddMail { Mail = rival.Mail(Schema.Enums.Mail.Type.PvP, user.Name, m.Win ? "Sank your ship" : "Attacked your ship", m.Replay.Id) });
                    break;
                case ExhibitionMatchStart m:
                    m.Preset = ByIdx(m.Idx)?.Deployed();
                    break;
                case ExhibitionMatchClear m:
                    // a friendly match has nothing at stake; the client waits for no reply
                    System.Console.WriteLine("ExhibitionMatchClear: a friendly match of account {0} ended", user.Idx);
                    replies.Clear();
                    break;
                case Message.Module.Synchronize.LoadReplay m:
                    Replay kept;
                    m.Replay = replays.TryGetValue(m.No, out kept) ? kept : null;
                    break;
                default:
                    return false;
            }
            return true;
        }

        // The account's wanted point and its place among the accounts.
        Message.Module.Synchronize.WantedPoint Wanted(User user)
        {
            int ranking = Ranked(u => u.WantedPoint).IndexOf(user) + 1;
            return new Message.Module.Synchronize.WantedPoint { Point = user.WantedPoint, Ranking = ranking, Rate = ranking * 100 / users.Count };
        }
    }
}
