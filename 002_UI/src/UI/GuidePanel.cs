/*
 * Builds a list of guide entries by cloning a hidden template for each achievement or guide table
 * row that passes its level and progress filters. RefreshUI is the rebuild path. It destroys the
 * previous clones and runs both AddGuide overloads over four fixed achievements and every Guide
 * metadata row. It then shows the background only if something was added. Init must run first so
 * the template itself stays hidden, while Hide and Show only toggle the main panel and leave the
 * list as it is.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

using Metadata;


namespace UI
{
    #region Guide Panel
    #region Guide Panel Main

    [UIManager.UIAtt("GuidePanel")]
    public class GuidePanel : UI
    {

        #region Variables from Unity members

        [SerializeField]
        GuideInfo Prefab;
        [SerializeField]
        GameObject mainPanel;

        [SerializeField]
        GameObject BG;
        #endregion

        #region Variables
        /// <summary>
        /// Holds only the clones made by AddGuide, never the template; RefreshUI destroys each one
        /// before clearing, so entries do not pile up across refreshes.
        /// </summary>
        List<GuideInfo> listGuide = new List<GuideInfo>();
        #endregion

        // functions

        public void Init()
        {
            // The template shares a parent with its clones, so it is switched off here and each
            // clone is switched on as it is made.
            Prefab.gameObject.SetActive(false);
            RefreshUI();
        }

        public void Hide()
        {
            mainPanel.SetActive(false);
        }

        public void Show()
        {
            mainPanel.SetActive(true);
        }

        public void AddGuide(Override.Achievements.Achievement achieve)
        {
            // An achievement becomes a guide only while it has no completions, has metadata, is
            // unlocked for the user's level and has a record of 0 at index 0; any failed check
            // adds nothing.
            if (achieve.Completes.Count >= 1)
            {
                return;
            }

            if (achieve.Metadata == null)
            {
                return;
            }

            if (achieve.Metadata.LvLock > UserDataManager.Instance.UserLevel)
            {
                return;
            }

            if( achieve.GetRecord(0) > 0 )
            {
                return;
            }

            GuideInfo info = Instantiate<GuideInfo>(Prefab);
            info.gameObject.SetActive(true);
            // Passing false keeps the clone's local layout values, so it sits beside its siblings
            // under the template's parent.
            info.transform.SetParent(Prefab.transform.parent, false);
            info.Init(achieve.Metadata);
            listGuide.Add(info);
        }

        public void AddGuide(Guide meta)
        {
            if (meta == null)
            {
                return;
            }
            if (meta.Openlevel > UserDataManager.Instance.UserLevel)
            {
                return;
            }

            switch (meta.Type)
            {
                case global::Enums.Ingame.Guide.BuyShip:
                    // BuyShip shows only for a user with fewer than two ships and at least 500
                    // money: one ship and 600 money adds it, two ships skips it.
                    if (UserDataManager.Instance.haveShips.Count >= 2)
                    {
                        return;
                    }
                    if (UserDataManager.Instance.GameMoney < 500)
                    {
                        return;
                    }
                    break;
                // Highkurd and Colosseum return before any clone is made, so these guide types
                // never appear.
                case global::Enums.Ingame.Guide.Highkurd:
                {
                        return;
                }
                case global::Enums.Ingame.Guide.Colosseum:
                {
                        return;
                }
                default:break;
            }

            GuideInfo info = Instantiate<GuideInfo>(Prefab);
            info.gameObject.SetActive(true);
            info.transform.SetParent(Prefab.transform.parent, false);
            info.Init(meta);
            listGuide.Add(info);
        }

        public override void RefreshUI()
        {
            base.RefreshUI();

            foreach (GuideInfo info in listGuide)
            {
                Destroy(info.gameObject);
            }

            listGuide.Clear();
            
            // Achievements are added before table guides, so they come first in the parent's child
            // order.
            AddGuide(Override.Achievements.Compose.Instance);
            AddGuide(Override.Achievements.DrunkenPirate.Instance);
            AddGuide(Override.Achievements.EquipItem.Instance);
            AddGuide(Override.Achievements.Evolution.Instance);

            ArrayList list = TableDataManager.GetMetadatas<Guide>();
            foreach (Guide meta in list)
            {
                AddGuide(meta);        
            }
            
            if (listGuide.Count <= 0)
            {
                BG.SetActive(false);
                return;
            }
            BG.SetActive(true);
        }
    }
    #endregion
    #endregion
}
