/*
 * Shows a slot for each unlockable ship decoration in the metadata table and returns to the main
 * map tool panel on back.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace UI
{
    [UIManager.UIAtt("MapToolDecoListPanel")]
    public class MapToolDecoListPanel : UI
    {
        [SerializeField]
        private UIMapToolDecoSlot decoPrefab;


        [SerializeField]
        private GridLayoutGroup gridArea;

        List<UIMapToolDecoSlot> listDeco = new List<UIMapToolDecoSlot>();

        #region MonoBehaviour
        void Awake()
        {
        }
        #endregion

        public override void RefreshUI()
        {
            base.RefreshUI();

            foreach (UIMapToolDecoSlot slot in listDeco)
                slot.RefreshUI();
        }

        /// <summary>
        /// Hides the template prefab, then clones it once per decoration whose OpenLv is not 0,
        /// placing each clone beside the prefab; RefreshUI later refreshes every created slot.
        /// </summary>
        void Start()
        {
            decoPrefab.gameObject.SetActive(false);
            System.Collections.ArrayList arDeco = TableDataManager.GetMetadatas<Metadata.ShipDeco>();

            foreach (Metadata.ShipDeco meta in arDeco)
            {
                if (meta.OpenLv == 0)
                    continue;

                UIMapToolDecoSlot slot = UIMapToolDecoSlot.Instantiate(decoPrefab) as UIMapToolDecoSlot;
                slot.gameObject.SetActive(true);
                slot.transform.SetParent(decoPrefab.transform.parent, false);

                slot.SetMetadata(meta);
                listDeco.Add(slot);
            }
        }

        #region NGUI_callBack
        /// <summary>
        /// Returns to the main map tool panel with profile, gold and gem resources shown and the
        /// scene in menu state.
        /// </summary>
        public void OnClickBack()
        {
            UIManager.Instance.Hide<MapToolDecoListPanel>();
            UIManager.Instance.Show<MaptoolMainPanel>();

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
        #endregion
    }
}
