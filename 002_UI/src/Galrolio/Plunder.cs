/*
 * Handles the server's plunder-mode replies. Each override receives a decoded message and either
 * rebuilds InGameScene.SceneOption and loads InGameScene, fills the search panel, or passes the
 * data on to open panels, the user data store and the lobby communication panel. Where a handler
 * checks for SystemError, it returns before doing anything else. Each scene-loading handler
 * replaces SceneOption with a fresh Option before calling LoadScene, so settings from an earlier
 * mode do not carry over.
 */
using System;
using Engine.Framework;
using UI;
using Message.Module.Plunder;
using Schema.Module;
using Scene;

namespace Galrolio
{
    public class Plunder : Schema.Module.Plunder
    {
        #region Message Handlers

        #region event
        protected override void OnTakeTreasure(Notifier notifier, TakeTreasure msg)
        {
            //SYSTEM ERROR
            if (msg.Result == TakeTreasure.ErrorCode.SystemError)
            {
                return;
            }

            // A new Option is built here. EffectStart is set to true only in this handler;
            // OnPlunderClear enters the same PlunderFree mode without it.
            InGameScene.SceneOption = new InGameScene.Option();
            InGameScene.SceneOption.PlunderFree = new InGameScene.Option.PlunderFreeOption();
            InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.PlunderFree;
            InGameScene.SceneOption.PlunderFree.EffectStart = true;
            InGameScene.SceneOption.IniterType = typeof(InGameScene.PlunderFreeInietr);
            SceneManager.Instance.LoadScene<InGameScene>(null);
        }
        #endregion

        #region Search
        //적 검색.
        protected override void OnSearch(Notifier notifier, global::Message.Module.Plunder.Search msg)
        {
            // The currency is applied before the error check, so a failed search still updates the
            // user's currency whenever the server sends one.
            if (msg.Currency != null)
            {
                UserDataManager.Instance.SetCurrency(msg.Currency);
            }

            //SYSTEM ERROR
            if (msg.Result == Search.ErrorCode.SystemError)
            {
                return;
            }

            // The panel is shown first. Player ships from Infos are added, then NPC ships, so
            // player entries always come before NPCs.
            var panel = UIManager.Instance.Show<PlunderSearchPanel>();
            panel.SetCenterText(476);

            foreach (var info in msg.Infos)
            {
                panel.AddShip(info);
            }
            foreach (var npc in msg.NPCs)
            {
                // Each NPC entry is an id that is resolved to PlunderNpc table metadata before it
                // is added.
                var npcData = global::TableDataManager.GetMetadata<Metadata.PlunderNpc>(npc);
                panel.AddShip(npcData);
            }
        }
        #endregion

        #region plunder
        //약탈 시작.
        protected override void OnPlunderStart(Notifier notifier, global::Message.Module.Plunder.PlunderStart msg)
        {
            //SYSTEM ERROR
            if (msg.Result == PlunderStart.ErrorCode.SystemError)
            {
                return;
            }

            InGameScene.SceneOption = new InGameScene.Option();
            InGameScene.SceneOption.PlunderSearch = new InGameScene.Option.PlunderSearchOption();
            // The enemy preset comes from the locally saved pvpShipData, not from the message.
            // Only the NPC id is taken from the reply.
            InGameScene.SceneOption.PlunderSearch.plunderEnemyPreset = GlobalSave.Instance.pvpShipData;
            InGameScene.SceneOption.PlunderSearch.npcId = msg.NPC;
            InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.PlunderSearch;
            InGameScene.SceneOption.IniterType = typeof(InGameScene.PlunderSearchIniter);
            SceneManager.Instance.LoadScene<InGameScene>(null);
        }
        #endregion

        #region survival
        //생존.
        protected override void OnPlunderClear(Notifier notifier, PlunderClear msg)
        {
            //SYSTEM ERROR
            if (msg.Result == PlunderClear.ErrorCode.SystemError)
            {
                return;
            }

            InGameScene.SceneOption = new InGameScene.Option();
            InGameScene.SceneOption.PlunderFree = new InGameScene.Option.PlunderFreeOption();
            InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.PlunderFree;
            // Same setup as OnTakeTreasure, except that EffectStart is left unset.
            InGameScene.SceneOption.IniterType = typeof(InGameScene.PlunderFreeInietr);
            SceneManager.Instance.LoadScene<InGameScene>(null);
        }
        #endregion

        #region attack
        //공격받음.
        protected override void OnUnderAttack(Notifier notifier, global::Message.Module.Plunder.UnderAttack msg)
        {
        }
        #endregion

        //개인
        protected override void OnPersnalInfo(Notifier notifier, PersnalInfo msg)
        {
            // The panel is updated only if it is already open. The finish time and the lobby
            // forward below run either way.
            if(UIManager.Instance.TryGetPanel<PlunderPanel>(out var panel))
            {
                panel.OnPersnalInfo(msg);
            }

            // EndSeason is read as a tick count. The resulting DateTime has unspecified kind, so
            // ToLocalTime treats it as UTC when converting.
            UserDataManager.Instance.PlunderFinishTime = new DateTime(msg.EndSeason).ToLocalTime();
            //lobby ui
            UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        //개인
        protected override void OnPersnalRanking(Notifier notifier, PersnalRanking msg)
        {
            // Personal ranking is only forwarded to the lobby UI and is not stored here.
            UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        /// <summary>
        /// Guild data is initialised from the ranking message before the same message is forwarded
        /// to the lobby UI.
        /// </summary>
        protected override void OnGuildRanking(Notifier notifier, GuildRanking msg)
        {
            //길드 데이터 기록.
            UserDataManager.Instance.GuildData.Init(msg);

            UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        //도착.
        protected override void OnPlunderArrive(Notifier notifier, PlunderArrive msg)
        {
            // The arrival is passed on only when the plunder panel is open; otherwise the message
            // is not used.
            if (UIManager.Instance.TryGetPanel<PlunderPanel>(out var panel))
            {
                panel.OnArrive(msg);
            }
        }

        #endregion
    }
}
