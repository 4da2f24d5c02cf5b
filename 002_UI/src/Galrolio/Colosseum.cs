/*
 * Handles the colosseum module's server replies by overriding the Schema.Module.Colosseum
 * handlers. Personal info and battle results unpack the reply's Total through
 * UserDataManager.ScoreInfo into score, wins and losses on UserDataManager.Instance, then notify
 * the panels that are open. Rankings go only to the communication panel. A found match builds the
 * rival's preset and the game options, then loads the in-game scene.
 */
using System;
using Engine.Framework;
using Message.Module.Colosseum;
using Scene;
using UI;

namespace Galrolio
{
    public class Colosseum : Schema.Module.Colosseum
    {
        protected override void OnPersnalInfo(Notifier notifier, PersnalInfo msg)
        {
            var user = UserDataManager.Instance;
            // The whole message is kept so that OnClear can later patch its Total, Rank and Rate
            // in place.
            user.ColosseumPersnalInfo = msg;
            user.ColosseumScore = UserDataManager.ScoreInfo.GetScore(msg.Total);
            user.ColosseumWin = UserDataManager.ScoreInfo.GetWin(msg.Total);
            user.ColosseumLose = UserDataManager.ScoreInfo.GetLose(msg.Total);
            user.ColosseumRate = msg.Rate;
            // EndSeason is read as ticks; the resulting DateTime has an unspecified kind, which
            // ToLocalTime treats as UTC.
            user.ColosseumFinishTime = new DateTime(msg.EndSeason).ToLocalTime();
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
            ColosseumInfoPanel.ReciveMessege();
        }

        /// <summary>
        /// A colosseum battle's result: the new score, wins and losses; the clear screen shows a
        /// promotion.
        /// </summary>
        protected override void OnClear(Notifier notifier, Clear msg)
        {
            var user = UserDataManager.Instance;
            // Read before the overwrite so the clear panel gets the score before and after, for
            // example 1200 then 1250.
            int before = user.ColosseumScore;
            user.ColosseumScore = UserDataManager.ScoreInfo.GetScore(msg.Total);
            user.ColosseumWin = UserDataManager.ScoreInfo.GetWin(msg.Total);
            user.ColosseumLose = UserDataManager.ScoreInfo.GetLose(msg.Total);
            user.ColosseumRate = msg.Rate;
            // Null until an OnPersnalInfo reply has arrived; once it has, the kept message is
            // patched so anything reading it sees the new result.
            if (user.ColosseumPersnalInfo != null)
            {
                user.ColosseumPersnalInfo.Total = msg.Total;
                user.ColosseumPersnalInfo.Rank = msg.Rank;
                user.ColosseumPersnalInfo.Rate = msg.Rate;
            }
            // A result that carries no currency leaves the held amounts unchanged.
            if (msg.Currency != null)
            {
                user.SetCurrency(msg.Currency);
            }
            ClearPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                panel.OnColosseumClear(before, user.ColosseumScore);
            }
        }

        protected override void OnPersnalRanking(Notifier notifier, PersnalRanking msg)
        {
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        protected override void OnGuildRanking(Notifier notifier, GuildRanking msg)
        {
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        /// <summary>
        /// The match found: the rival's pirates aboard a ship like the player's, fought as a
        /// colosseum battle.
        /// </summary>
        protected override void OnSearch(Notifier notifier, Search msg)
        {
            // Applied before the result check, so a failed search still updates the held currency.
            UserDataManager.Instance.SetCurrency(msg.Currency);
            if (msg.Result != Search.ErrorCode.SUCCESS)
            {
                return;
            }

            // The rival's preset borrows the player's ship id. AllCharacters takes the full pirate
            // data, while each Characters entry keeps only the UID and table id, at level 1.
            var rival = new Schema.Data.Preset { Id = UserDataManager.Instance.ShipDeployData.Id };
            rival.AllCharacters.AddRange(msg.Characters);
            foreach (var pirate in msg.Characters)
            {
                rival.Characters.Add(new Schema.Data.Preset.ShipChracter { uid = pirate.UID, tableID = pirate.Id, lv = 1 });
            }

            // A fresh Option replaces the old one, so no setting from an earlier game is left over
            // when the scene loads.
            InGameScene.SceneOption = new InGameScene.Option();
            InGameScene.SceneOption.PVP = new InGameScene.Option.PVPOption();
            InGameScene.SceneOption.PVP.pvpEnemyPreset = rival;
            InGameScene.SceneOption.colo = new InGameScene.Option.ColosseumOption { Nick = msg.Name };
            InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.Colosseum;
            InGameScene.SceneOption.IniterType = typeof(InGameScene.PVPSchemaIniter);
            SceneManager.Instance.LoadScene<InGameScene>(null);
        }
    }
}
