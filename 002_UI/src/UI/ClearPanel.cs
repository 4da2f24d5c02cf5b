using UnityEngine;

namespace UI
{
    /// <summary>
    /// The victory screen. Its crew slots play levelUpEffectPrefap on a level up; ok goes back to
    /// where the mode was entered from, as the defeat screen does (a raid through the server, the
    /// free sail to the raid scene).
    /// </summary>
    [UIManager.UIAtt("ClearPanel")]
    public class ClearPanel : UI
    {
        public Transform levelUpEffectPrefap;
        [SerializeField] Clear.ClearPanelCharacterSlot slotPrefab;
        [SerializeField] UnityEngine.UI.Text goldText;
        [SerializeField] private ColoClearPanelRankList rankList;

        /// <summary>
        /// The server's reward for a won region battle: the gold, and a slot for each pirate of
        /// the crew counting up the experience the server gave it (shown before the pirate takes it).
        /// </summary>
        public void Init(Message.Module.Play.RegionClear reward)
        {
            goldText.text = reward.Gold.ToString();
            foreach (Schema.Data.Character aboard in UserDataManager.Instance.ShipDeployData.AllCharacters)
            {
                SchemaDataMatch<Schema.Data.Character, Data.Card> pirate = UserDataManager.Instance.GetCharacterData(aboard.UID);
                if (pirate == null)
                {
                    continue;
                }
                Schema.Data.SyncExp exp = reward.SyncExps.Find(e => e.CharacterUID == aboard.UID);
                int gained = exp == null ? 0 : exp.CharacterExp - pirate.SchemaData.Exp;
                Clear.ClearPanelCharacterSlot slot = Instantiate<Clear.ClearPanelCharacterSlot>(slotPrefab);
                slot.transform.SetParent(slotPrefab.transform.parent, false);
                slot.gameObject.SetActive(true);
                slot.Init(pirate.Data, gained);
                pirate.SchemaData.Exp += gained;
                pirate.Refresh();
            }
        }

        /// <summary>
        /// A colosseum win is reported; the reply shows the grade (OnColosseumClear).
        /// </summary>
        void Start()
        {
            if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Colosseum)
            {
                Galrolio.Network.Write(new Message.Module.Colosseum.Clear { Win = true }, true);
            }
        }

        /// <summary>
        /// The grade strip at the grade of the score before, sliding on when the win promotes.
        /// </summary>
        public void OnColosseumClear(int before, int after)
        {
            Metadata.Colosseum from = Metadata.Colosseum.GetGradeByScore(before);
            Metadata.Colosseum to = Metadata.Colosseum.GetGradeByScore(after);
            if (from == null || to == null)
            {
                return;
            }
            rankList.gameObject.SetActive(true);
            rankList.Init(from.Id);
            if (to.Id > from.Id)
            {
                rankList.RankUp();
            }
        }

        public void OnClickOk()
        {
            Enums.Ingame.GameMode mode = Scene.InGameScene.Instance.CurMode;
            // The tutorial battle's win goes on in the harbour (PortScene moves the tutorial on), as
            // a friendly match's.
            if (mode == Enums.Ingame.GameMode.Hgihkurd || mode == Enums.Ingame.GameMode.Colosseum || mode == Enums.Ingame.GameMode.Tutorial || Scene.InGameScene.Instance.IsFriendly())
            {
                SceneManager.Instance.LoadScene<Scene.PortScene>(new Scene.PortScene.Option());
            }
            else if (mode == Enums.Ingame.GameMode.PlunderSearch || mode == Enums.Ingame.GameMode.PlunderTreasure)
            {
                // The server's reply sails on with the plunder (Galrolio.Plunder.OnPlunderClear).
                Galrolio.Network.Write(new Message.Module.Plunder.PlunderClear(), true);
            }
            else if (mode == Enums.Ingame.GameMode.PlunderFree)
            {
                SceneManager.Instance.LoadScene<Scene.PlunderScene>(new Scene.PlunderScene.Option());
            }
            else
            {
                Scene.WorldmapScene.SceneOption = new Scene.WorldmapScene.Option();
                SceneManager.Instance.LoadScene<Scene.WorldmapScene>();
            }
        }
    }
}
