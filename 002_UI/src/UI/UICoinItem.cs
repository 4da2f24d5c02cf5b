namespace UI
{
    /// <summary>
    /// An item's coin: its illustration, enhancement level (hidden at 0) and one grade mark per
    /// rank. Init with async true queues the illustration's load; LoadAsset loads it at once.
    /// </summary>
    public class UICoinItem : UICoinBase
    {
        public global::Data.Item Data { get; private set; }

        public global::Metadata.Card Metadata
        {
            get { return Data == null ? null : Data.metadata; }
        }

        public void Init(global::Data.Item data, bool async)
        {
            Data = data;
            LoadAndShow(data.metadata, async);
        }

        public void LoadAsset()
        {
            LoadAndShow(Data.metadata, false);
        }

        public override void RefreshUI()
        {
            illust.sprite = Data.metadata == null ? null : Data.metadata.GetWeaponSpriteAsset();
            levelImageText.gameObject.SetActive(Data.GetLevel() > 0);
            levelImageText.SetNum(Data.GetLevel());
            ShowGrade(Data.GetRank());
        }

        public void OnClickInformation()
        {
            UIManager.Instance.Show<SimpleCardInfoPanel>().Init(Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
        }
    }
}
