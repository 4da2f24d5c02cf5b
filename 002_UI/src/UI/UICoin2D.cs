using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// A pirate's coin: its illustration, level and one grade mark per rank. Init with async true
    /// queues the illustration's load; LoadAsset loads it at once. A coin made with InitGrade
    /// shows only the grade marks.
    /// </summary>
    public class UICoin2D : MonoBehaviour
    {
        [SerializeField]
        private Image illust;
        [SerializeField]
        public UIImageText levelImageText;
        [SerializeField]
        private GameObject[] grades = new GameObject[0];

        private int grade;

        public global::Data.Card Data { get; private set; }

        public global::Metadata.Card Metadata
        {
            get { return Data == null ? null : Data.metadata; }
        }

        public void Init(global::Data.Card data, bool async)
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

        public void InitGrade(int grade)
        {
            Data = null;
            this.grade = grade;
            illust.sprite = null;
            levelImageText.gameObject.SetActive(false);
            RefreshUI();
        }

        public void LoadAsset()
        {
            if (Data == null)
                return;
            ResourceManagerNew.Instance.Load(Data.metadata);
            RefreshUI();
        }

        // The coin may be gone before a queued load finishes.
        private void OnLoaded()
        {
            if (this != null)
                RefreshUI();
        }

        /// <summary>
        /// Shows the card again, e.g. after a combine or a promotion changed its level or rank.
        /// </summary>
        public void RefreshUI()
        {
            if (Data != null)
            {
                grade = Data.Rank.Grade;
                illust.sprite = Data.metadata == null ? null : Data.metadata.GetCharacterSpriteAsset();
                levelImageText.gameObject.SetActive(true);
                levelImageText.SetNum(Data.Level);
            }
            for (int i = 0; i < grades.Length; i++)
                grades[i].SetActive(i < grade);
        }

        /// <summary>
        /// Greys the coin out, for a card that cannot be picked.
        /// </summary>
        public void UIOff()
        {
            illust.color = Color.gray;
        }

        public void OnClickInformation()
        {
            if (Data == null)
                return;
            UIManager.Instance.Show<SimpleCardInfoPanel>().Init(Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
        }
    }
}
