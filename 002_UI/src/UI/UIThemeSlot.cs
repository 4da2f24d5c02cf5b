using UnityEngine;

namespace UI
{
    /// <summary>
    /// A mast theme in the theme list: locked below its opening level, marked when owned and when
    /// the ship layout uses it. A tap puts an owned theme on the ship, and buys one not owned.
    /// </summary>
    public class UIThemeSlot : UI
    {
        [SerializeField]
        private UIImageText lockLvImageText;
        [SerializeField]
        private GameObject lockState;
        [SerializeField]
        private GameObject haveState;
        [SerializeField]
        private GameObject useState;

        private Metadata.MastTheme metadata;

        public void Init(Metadata.MastTheme metadata)
        {
            this.metadata = metadata;
            lockLvImageText.SetNum(metadata.OpenLv);
            RefreshUI();
        }

        public override void RefreshUI()
        {
            base.RefreshUI();
            bool have = UserDataManager.Instance.haveThemes.Contains(metadata.Id);
            SerialData.Ship layout = UserDataManager.Instance.ShipDeploySerialData;
            lockState.SetActive(!have && UserDataManager.Instance.UserLevel < metadata.OpenLv);
            haveState.SetActive(have);
            useState.SetActive(layout != null && layout.Theme == metadata.Id);
        }

        public void OnClick()
        {
            if (lockState.activeSelf)
                return;
            if (UserDataManager.Instance.haveThemes.Contains(metadata.Id))
            {
                Scene.MapToolScene.Instance.ApplyTheme(metadata.Id);
                UIManager.Instance.RefreshUI<ThemeManagePanel>();
            }
            else
            {
                Galrolio.Network.Write(new Message.Module.Shop.BuyMastTheme { Id = metadata.Id });
            }
        }
    }
}
