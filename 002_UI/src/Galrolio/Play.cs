using Engine.Framework;
using Message.Module.Play;

namespace Galrolio
{
    public class Play : Schema.Module.Play
    {
        protected override void OnTutorialNickName(Notifier notifier, TutorialNickName msg)
        {
            UserDataManager.Instance.UserName = msg.Name;
            UserDataManager.Instance.OnRefreshUserName();
        }

        // The recharge bought on the defeat screen: full gunpowder, and the battle goes on; refused
        // (too few gems), the defeat screen stays.
        protected override void OnGunpowerRecharge(Notifier notifier, GunpowerRecharge msg)
        {
            if (msg.Result != GunpowerRecharge.ErrorCode.SUCCESS)
            {
                return;
            }
            UserDataManager.Instance.IncGunpowder(UserDataManager.Instance.MaxGunpowder);
            if (Scene.InGameScene.Instance != null)
            {
                Scene.InGameScene.Instance.ResumeBattle();
            }
        }

        // The reward of a won region battle: the new amounts, and the crew's experience on the clear panel.
        protected override void OnRegionClear(Notifier notifier, RegionClear msg)
        {
            Override.Achievements.GoldMining.Earned(msg.Currency);
            UserDataManager.Instance.SetCurrency(msg.Currency);
            // A region's record is its best clear, one more than the stars won (the world map shows the stars).
            Override.Achievements.ClearRegion record = Override.Achievements.ClearRegion.Instance;
            if (record != null && record.GetRecord(msg.Id) < msg.Stars + 1)
            {
                record.SetRecord(msg.Id, msg.Stars + 1);
            }
            UI.ClearPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                panel.Init(msg);
            }
        }

        // The reward of a coin ship's battle, won or lost: the gold its score earned, on the clear panel as a region's.
        protected override void OnCoinModeClear(Notifier notifier, CoinModeClear msg)
        {
            int gold = msg.Currency.Gold - UserDataManager.Instance.GameMoney;
            Override.Achievements.GoldMining.Earned(msg.Currency);
            UserDataManager.Instance.SetCurrency(msg.Currency);
            UI.ClearPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                panel.Init(new RegionClear { Gold = gold, SyncExps = msg.SyncExps });
            }
        }

        // The rival the world map's ship was picked for; its preset was kept when it was picked. It
        // is no friendly match. Refused by the server (too few rudders), the refusal shows over the map.
        protected override void OnWorldPvPStart(Notifier notifier, WorldPvPStart msg)
        {
            if (msg.Result != WorldPvPStart.ErrorCode.SUCCESS)
            {
                UIManager.Instance.Create<UI.UIPopup>().Init(UI.UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 639);
                return;
            }
            GlobalSave.Instance.friendExhibitionName = null;
            StartPvP(GlobalSave.Instance.pvpShipData);
        }

        // A friendly match asked from a player's profile (PlayerInfoPanel.StartAmity, which keeps
        // the player's name in friendExhibitionName): the fight against that player's deployed preset.
        protected override void OnExhibitionMatchStart(Notifier notifier, ExhibitionMatchStart msg)
        {
            StartPvP(msg.Preset);
        }

        // A rival's live fight against that preset.
        static void StartPvP(Schema.Data.Preset rival)
        {
            Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
            Scene.InGameScene.SceneOption.PVP = new Scene.InGameScene.Option.PVPOption();
            Scene.InGameScene.SceneOption.PVP.pvpEnemyPreset = rival;
            Scene.InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.RegionBattlePVP;
            Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.PVPSchemaIniter);
            SceneManager.Instance.LoadScene<Scene.InGameScene>(null);
        }

        // A PvP fight's end taken (its wanted point came just before): the defeat's gauge moves to it.
        protected override void OnWorldPvPClearEx(Notifier notifier, WorldPvPClearEx msg)
        {
            UI.UILose panel;
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                panel.SetTargetWantedPoint();
            }
        }

        // The world map enemy's battle, its rudders taken (or refused) by the server.
        protected override void OnRegionStart(Notifier notifier, RegionStart msg)
        {
            UI.BattleInfoPanel.OnRegionStart(msg.Result == RegionStart.ErrorCode.SUCCESS);
        }
    }
}
