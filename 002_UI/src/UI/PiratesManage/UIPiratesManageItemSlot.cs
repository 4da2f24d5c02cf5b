using UnityEngine;
using UnityEngine.UI;

namespace UI.PiratesManage
{
    /// <summary>
    /// One item in the item list: name, count and a selecter. A tap goes to the panel's current
    /// state.
    /// </summary>
    public class UIPiratesManageItemSlot : MonoBehaviour
    {
        [SerializeField]
        private Text nameText;
        [SerializeField]
        private Text countText;
        [SerializeField]
        private GameObject selecter;

        public Data.Item Data;

        public void Init(Data.Item data)
        {
            Data = data;
            nameText.text = data.GetName();
            countText.text = data.schemadata.Count.ToString();
            Deselect();
        }

        public void Select()
        {
            selecter.SetActive(true);
        }

        public void Deselect()
        {
            selecter.SetActive(false);
        }

        public void OnClick()
        {
            UIManager.Instance.Get<PiratesManagePanel>().CurState.OnSelectCoin(this);
        }
    }
}
