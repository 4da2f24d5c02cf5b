/*
 * Lists mast themes as slots cloned from a hidden template, one for each MastTheme whose OpenLv is
 * not 0. A sort button reverses the order of the list and of the slots on screen. Back plays a
 * close animation and then returns to the map tool main panel, rebuilds the resource bar and sets
 * the scene state to Menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("ThemeManagePanel")]
    public class ThemeManagePanel : UI
    {
        [SerializeField]
        UIThemeSlot themePrefab;
        [SerializeField]
        GridLayoutGroup gridArea;
        [SerializeField]
        GameObject SortUp;
        [SerializeField]
        GameObject SortDn;

        /// <summary>
        /// Clones in their current display order; OnSortBtn reverses this list.
        /// </summary>
        List<UIThemeSlot> listTheme = new List<UIThemeSlot>();
        /// <summary>
        /// Starts true, matching the order the slots were created in.
        /// </summary>
        bool IsSortUp = true;

        void Awake()
        {

        }

        public override void RefreshUI()
        {
            base.RefreshUI();
            foreach (UIThemeSlot item in listTheme)
                item.RefreshUI();
        }

        void Start()
        {
            // The template stays in the hierarchy, hidden, beside its clones.
            themePrefab.gameObject.SetActive(false);
            ArrayList arry = TableDataManager.GetMetadatas<Metadata.MastTheme>();
            foreach (Metadata.MastTheme theme in arry)
            {
                if (theme.OpenLv == 0)
                    // 모든 조합에서 선택할 수 있는 테마가 되어야 합니다.
                    continue;

                UIThemeSlot t = Instantiate(themePrefab);
                t.gameObject.SetActive(true);
                // false keeps the clone's local layout values, so the grid places it like the
                // template.
                t.transform.SetParent(themePrefab.transform.parent, false);
                t.Init(theme);

                listTheme.Add(t);
            }
        }

        public void OnClickBack()
        {
            // The panel switch waits until the close animation has finished.
            SyncAnimation.OnCloseAnim(gameObject, CallbackBackBtn);
        }

        /// <summary>
        /// The resource bar drops AllNomals and adds Profile, Gold and Gem before being refreshed,
        /// so the map tool menu gets its own resource set.
        /// </summary>
        public void CallbackBackBtn()
        {
            // 토글 풀어주고
            UIManager.Instance.Hide<ThemeManagePanel>();
            // 메인 돌아가기
            UIManager.Instance.Show<MaptoolMainPanel>();
            // 리소스 살아나기
            ResourcePanel resourcePanel;
            if (UIManager.Instance.TryGetPanel<ResourcePanel>(out resourcePanel))
            {
                resourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gold);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gem);
                resourcePanel.RefreshUI();
            }
            Scene.MapToolScene.Instance.SceneState = Scene.MapToolScene.SceneStateType.Menu;
        }

        public void OnSortBtn()
        {
            if (listTheme.Count == 0)
                return;

            IsSortUp = !IsSortUp;

            // Read before reversing, so the block of slots stays where it began among its
            // siblings.
            int siblingIdx = listTheme[0].transform.GetSiblingIndex();

            // Both branches reverse the list and differ only in which arrow icon shows, so each
            // press flips the order.
            if (IsSortUp)
            {
                SortUp.SetActive(true);
                SortDn.SetActive(false);
                listTheme.Reverse();
            }
            else
            {
                SortUp.SetActive(false);
                SortDn.SetActive(true);
                listTheme.Reverse();
            }

            foreach (UIThemeSlot item in listTheme)
            {
                // Consecutive indices from the first slot's old index. Slots A, B, C at 1, 2, 3
                // end as C, B, A at 1, 2, 3.
                item.transform.SetSiblingIndex(siblingIdx++);
            }
        }
    }
}
