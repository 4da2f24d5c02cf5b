/*
 * Init must run first: it stores the card that RefreshUI reads, clears any selecter left over from
 * an earlier card, and then refreshes, so a reused slot shows nothing stale.
 */
using UnityEngine;

namespace UI.PiratesManage
{
    /// <summary>
    /// One pirate in the crew list: its coin, a mark when it is boarded or in a preset, and a red
    /// or purple selecter. A tap goes to the panel's current state.
    /// </summary>
    public class UIPiratesManagePirateSlot : MonoBehaviour
    {
        public enum SelecterType
        {
            Red,
            Purple,
        }

        [SerializeField]
        private Transform coinParent;
        [SerializeField]
        private GameObject boardedMark;
        [SerializeField]
        private GameObject redSelecter;
        [SerializeField]
        private GameObject purpleSelecter;

        public Data.Card Data;
        public bool isSelected;
        public bool isBoardedOrPreseted;

        private UICoin2D coin;

        public void Init(Data.Card data)
        {
            Data = data;
            Deselect();
            RefreshUI();
        }

        public void RefreshUI()
        {
            int uid = Data.schemadata.UID;
            // This is recomputed on each refresh, so a boarding or preset change shows only after
            // RefreshUI is called again.
            isBoardedOrPreseted = UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(uid) || UserDataManager.Instance.IsInPreset(uid);
            boardedMark.SetActive(isBoardedOrPreseted);

            // The coin is made once per slot and re-initialised with each new card, so repeated
            // Init calls don't pile up coins under coinParent.
            if (coin == null)
            {
                coin = UIManager.Instance.Create<UICoin2D>(coinParent);
            }
            coin.Init(Data, true);
        }

        public void Select(SelecterType type)
        {
            isSelected = true;
            // Setting both selecters from the type leaves exactly one of them on, so switching
            // from Red to Purple turns red off.
            redSelecter.SetActive(type == SelecterType.Red);
            purpleSelecter.SetActive(type == SelecterType.Purple);
        }

        public void Deselect()
        {
            isSelected = false;
            redSelecter.SetActive(false);
            purpleSelecter.SetActive(false);
        }

        public void OnClick()
        {
            UIManager.Instance.Get<PiratesManagePanel>().CurState.OnSelectCoin(this);
        }
    }
}
