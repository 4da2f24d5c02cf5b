using UnityEngine;

namespace UI
{
    /// <summary>
    /// A ship in the map tool's ship list: its name, the level that opens it, and whether it is
    /// owned or the one in use. A tap opens its info panel.
    /// </summary>
    public class UIShipSlot : UI
    {
        [SerializeField]
        private Util.TableText shipName;
        [SerializeField]
        private UIImageText lockLvImageText;
        [SerializeField]
        private GameObject lockState;
        [SerializeField]
        private GameObject haveState;
        [SerializeField]
        private GameObject useState;

        private Metadata.Ship metadata;

        /// <summary>
        /// By opening level, lowest first; the same level goes by id.
        /// </summary>
        public static int lvCompareUp(UIShipSlot a, UIShipSlot b)
        {
            int compare = a.metadata.OpenLv.CompareTo(b.metadata.OpenLv);
            return compare != 0 ? compare : a.metadata.Id.CompareTo(b.metadata.Id);
        }

        public static int lvCompareDn(UIShipSlot a, UIShipSlot b)
        {
            return lvCompareUp(b, a);
        }

        public void Init(Metadata.Ship metadata)
        {
            this.metadata = metadata;
            shipName.Init(Enums.TextCategory.Ship, metadata.Id);
            lockLvImageText.SetNum(metadata.OpenLv);
            RefreshUI();
        }

        public int GetTableId()
        {
            return metadata.Id;
        }

        public override void RefreshUI()
        {
            base.RefreshUI();
            bool have = UserDataManager.Instance.haveShips.Contains(metadata.Id);
            lockState.SetActive(!have && UserDataManager.Instance.UserLevel < metadata.OpenLv);
            haveState.SetActive(have);
            useState.SetActive(have && UserDataManager.Instance.CurrentShipMatchDatas.SchemaData.Id == metadata.Id);
        }

        public void OnClick()
        {
            UIManager.Instance.Get<MapToolShipPanel>().Close();
            UIManager.Instance.Show<MapToolShipInfoPanel>().Init(metadata);
        }
    }
}
