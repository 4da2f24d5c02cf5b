using UnityEngine;

namespace UI
{
    /// <summary>
    /// The map tool's main menu: each button opens a list panel in its place, and a list panel
    /// that closes over it opens it again; back leaves the map tool.
    /// </summary>
    [UIManager.UIAtt("MaptoolMainPanel")]
    public class MaptoolMainPanel : UI
    {
        [SerializeField] Animator animator;

        public void ReturnOpen()
        {
            gameObject.SetActive(true);
            animator.Play("Open");
        }

        public void OnClickShip()
        {
            gameObject.SetActive(false);
            UIManager.Instance.Show<MapToolShipPanel>().Open();
        }

        public void OnClickCrew()
        {
            gameObject.SetActive(false);
            UIManager.Instance.Show<MapToolCharacterListPanel>().Open();
        }

        public void OnClickTrap()
        {
            gameObject.SetActive(false);
            UIManager.Instance.Show<MapToolMapObjectPanel>();
        }

        public void OnClickDeco()
        {
            gameObject.SetActive(false);
            UIManager.Instance.Show<MapToolDecoListPanel>();
        }

        public void OnClickMastYard()
        {
            gameObject.SetActive(false);
            UIManager.Instance.Show<MapToolYardMastListPanel>().Open();
        }

        public void OnClickTheme()
        {
            gameObject.SetActive(false);
            UIManager.Instance.Show<ThemeManagePanel>();
        }

        public void OnClickCannon()
        {
            gameObject.SetActive(false);
            UIManager.Instance.Show<CannonUpgradePanel>();
        }

        public void OnClickBack()
        {
            Scene.MapToolScene.Instance.TouchEscape();
        }
    }
}
