using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// An item's coin: its illustration, enhancement level (hidden at 0) and one grade mark per
    /// rank. Init with async true queues the illustration's load; LoadAsset loads it at once.
    /// </summary>
    public class UICoinItem : MonoBehaviour
    {
        [SerializeField]
        private Image illust;
        [SerializeField]
        private UIImageText levelImageText;
        [SerializeField]
        private GameObject[] grades = new GameObject[0];

        public global::Data.Item Data { get; private set; }

        public global::Metadata.Card Metadata
        {
            get { return Data == null ? null : Data.metadata; }
        }

        public void Init(global::Data.Item data, bool async)
        {
            Data = data;
            if (async)
            {
                ResourceManagerNew.Instance.LoadAsync(data.metadata, OnLoaded, 0);
            }
            else
            {
                ResourceManagerNew.Instance.Load(data.metadata);
            }
            RefreshUI();
        }

        public void LoadAsset()
        {
            ResourceManagerNew.Instance.Load(Data.metadata);
            RefreshUI();
        }

        // The coin may be gone before a queued load finishes.
        private void OnLoaded()
        {
            if (this != null)
                RefreshUI();
        }

        private void RefreshUI()
        {
            illust.sprite = Data.metadata == null ? null : Data.metadata.GetWeaponSpriteAsset();
            levelImageText.gameObject.SetActive(Data.GetLevel() > 0);
            levelImageText.SetNum(Data.GetLevel());
            for (int i = 0; i < grades.Length; i++)
                grades[i].SetActive(i < Data.GetRank());
        }

        /// <summary>
        /// Greys the coin out, for an item that cannot be picked.
        /// </summary>
        public void UIOff()
        {
            illust.color = Color.gray;
        }

        public void OnClickInformation()
        {
            UIManager.Instance.Show<SimpleCardInfoPanel>().Init(Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
        }
    }
}
