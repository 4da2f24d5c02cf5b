using System;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// Before a battle: the player's deployed crew against the target, and the start button. Each
    /// Init sets what start does; start is refused while the crew is empty or, on the world map,
    /// without the rudders the target costs.
    /// </summary>
    [UIManager.UIAtt("BattleInfoPanel")]
    public class BattleInfoPanel : UI
    {
        [SerializeField] Text myAttackText;
        [SerializeField] Text myDefenseText;
        [SerializeField] Text enemyNameText;
        [SerializeField] Text enemyLevelText;
        [SerializeField] Text enemyAttackText;
        [SerializeField] Text enemyDefenseText;
        [SerializeField] Text treasureText;

        Schema.Data.Preset myPreset;
        int rudderCost;
        Action start;
        // The world map enemy whose start went to the server.
        static Metadata.RegionEnemy startingEnemy;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            OnClickClose();
        }

        /// <summary>
        /// A treasure island of the plunder map.
        /// </summary>
        public void Init(Schema.Data.Preset preset, Metadata.Plunder plunder)
        {
            Show(preset, plunder.mName.GetText(), plunder.UserLv, null, plunder.StartTreasure, 0);
            start = () => Galrolio.Network.Write(new Message.Module.Plunder.TakeTreasure { Id = plunder.Id });
        }

        public void Init(Schema.Data.Preset preset, Metadata.PlunderNpc npc)
        {
            Show(preset, npc.mName.GetText(), 0, null, npc.Treasure, 0);
            start = () => Galrolio.Network.Write(new Message.Module.Plunder.PlunderStart { NPC = npc.Id });
        }

        public void Init(Schema.Data.Preset preset, Message.Module.Plunder.Search.Info info)
        {
            Show(preset, NameOrUnknown(info.Name), info.UserLevel, info.Preset, info.Treasure, 0);
            start = () => Galrolio.Network.Write(new Message.Module.Plunder.PlunderStart { Idx = info.Idx });
        }

        /// <summary>
        /// A rival player on the world map; start is its ship's (WorldmapShip.OnStartPvp).
        /// </summary>
        public void Init(Schema.Data.Preset preset, Schema.Data.WorldPvP.Info info, Action start)
        {
            Show(preset, NameOrUnknown(info.Name), info.Level, info.Preset, -1, Config.Key.PVP);
            this.start = start;
        }

        /// <summary>
        /// A world map enemy; normal ones cost Config.Key.NPC rudders, bosses and specials
        /// Config.Key.Special, which the server takes (RegionStart) before the battle loads.
        /// </summary>
        public void Init(Schema.Data.Preset preset, Metadata.RegionEnemy enemy)
        {
            Show(preset, enemy.mName.GetText(), enemy.Level, null, -1, enemy.Type == Enums.Region.EnemyType.Normal ? Config.Key.NPC : Config.Key.Special);
            start = () =>
            {
                startingEnemy = enemy;
                Galrolio.Network.Write(new Message.Module.Play.RegionStart { Id = enemy.Id, Region = GlobalSave.Instance.pvpRegion }, true);
            };
        }

        /// <summary>
        /// The server's answer to a world map enemy's start: the battle loads, or, the rudders
        /// being short, the refusal shows over the map.
        /// </summary>
        public static void OnRegionStart(bool started)
        {
            Metadata.RegionEnemy enemy = startingEnemy;
            startingEnemy = null;
            if (enemy == null)
                return;
            if (!started)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 639);
                UIManager.Instance.Show<WorldMapPanel>();
                ResourcePanel resourcePanel = UIManager.Instance.Show<ResourcePanel>();
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.RefreshUI();
                return;
            }
            Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
            Scene.InGameScene.SceneOption.RegionBattleNormal = new Scene.InGameScene.Option.RegionBattleOption();
            Scene.InGameScene.SceneOption.RegionBattleNormal.CurrentRegionEnemy = enemy;
            Scene.InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.RegionBattleNormal;
            Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.RegionEnemyIniter);
            SceneManager.Instance.LoadScene<Scene.InGameScene>();
        }

        /// <summary>
        /// A player's name, or system text 321 for one without a name, as the map label shows it.
        /// </summary>
        static string NameOrUnknown(string name)
        {
            return string.IsNullOrEmpty(name) ? TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 321)).GetText() : name;
        }

        /// <summary>
        /// A negative treasure hides the treasure line; a zero level leaves the level blank.
        /// </summary>
        void Show(Schema.Data.Preset preset, string enemyName, int level, Schema.Data.Preset enemyPreset, int treasure, int rudderCost)
        {
            myPreset = preset;
            this.rudderCost = rudderCost;

            float atk = 0f;
            float def = 0f;
            ShipMap.GetAtkDefSumNTopCharacterShip(preset, ref atk, ref def);
            myAttackText.text = ((int)atk).ToString();
            myDefenseText.text = ((int)def).ToString();

            atk = 0f;
            def = 0f;
            ShipMap.GetAtkDefSumNTopCharacterShip(enemyPreset, ref atk, ref def);
            enemyAttackText.text = enemyPreset == null ? "?" : ((int)atk).ToString();
            enemyDefenseText.text = enemyPreset == null ? "?" : ((int)def).ToString();

            enemyNameText.text = enemyName;
            enemyLevelText.text = level > 0 ? level.ToString() : string.Empty;
            treasureText.gameObject.SetActive(treasure >= 0);
            treasureText.text = treasure.ToString();
        }

        public void OnClickStart()
        {
            if (start == null)
                return;

            float atk = 0f;
            float def = 0f;
            ShipMap.GetAtkDefSumNTopCharacterShip(myPreset, ref atk, ref def);
            if (atk == 0f && def == 0f)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 446);
                return;
            }

            if (UserDataManager.Instance.Rudder < rudderCost)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 639);
                return;
            }

            Action send = start;
            start = null;
            OnClickClose();
            send();
        }

        /// <summary>
        /// On the world map the ship that opened this panel hid the map and resource panels; they
        /// come back.
        /// </summary>
        public void OnClickClose()
        {
            UIManager.Instance.Hide<BattleInfoPanel>();
            if (SceneManager.Instance.CurrentScene is Scene.WorldmapScene)
            {
                UIManager.Instance.Show<WorldMapPanel>();
                ResourcePanel resourcePanel = UIManager.Instance.Show<ResourcePanel>();
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.RefreshUI();
            }
        }
    }
}
