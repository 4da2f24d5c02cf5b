namespace UI
{
    /// <summary>
    /// A pirate's coin: its illustration, level and one grade mark per rank. Init with async true
    /// queues the illustration's load; LoadAsset loads it at once. A coin made with InitGrade
    /// shows only the grade marks.
    /// </summary>
    public class UICoin2D : UICoinBase
    {
        private int grade;

        public global::Data.Card Data { get; private set; }

        public global::Metadata.Card Metadata
        {
            get { return Data == null ? null : Data.metadata; }
        }

        public void Init(global::Data.Card data, bool async)
        {
            Data = data;
            LoadAndShow(data.metadata, async);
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
            LoadAndShow(Data.metadata, false);
        }

        /// <summary>
        /// Shows the card again, e.g. after a combine or a promotion changed its level or rank.
        /// </summary>
        public override void RefreshUI()
        {
            if (Data != null)
            {
                grade = Data.Rank.Grade;
                illust.sprite = Data.metadata == null ? null : Data.metadata.GetCharacterSpriteAsset();
                levelImageText.gameObject.SetActive(true);
                levelImageText.SetNum(Data.Level);
            }
            ShowGrade(grade);
        }

        public void OnClickInformation()
        {
            if (Data == null)
                return;
            UIManager.Instance.Show<SimpleCardInfoPanel>().Init(Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
        }
    }
}
