using UnityEngine;

namespace UI
{
    /// <summary>
    /// A list slot holding an item's coin under its pivot; the coin is made on the first Init and
    /// reused after. A click hands the slot to the upgrade panel that SetPanel named.
    /// </summary>
    public class UICoinItemSlot : MonoBehaviour
    {
        [SerializeField]
        protected Transform pivot;

        public UICoinItem Coin { get; private set; }

        public global::Data.Item Data { get; private set; }

        private ItemEvolutionPanel panel;

        public void Init(global::Data.Item data, bool async)
        {
            Data = data;
            if (Coin == null)
                Coin = UIManager.Instance.Create<UICoinItem>(pivot);
            Coin.Init(data, async);
        }

        public void SetPanel(ItemEvolutionPanel panel)
        {
            this.panel = panel;
        }

        public void OnClickSlot()
        {
            if (panel != null)
                panel.OnSelectCoin(this as ItemEvolutionSlot);
        }
    }
}
