using UnityEngine;

namespace UI
{
    /// <summary>
    /// The handle of the object the map tool is placing: a drag moves it under the finger until
    /// the press ends, and a price shows what placing it costs when none is left in stock.
    /// </summary>
    public class UIObjectMove : UI
    {
        [SerializeField]
        private GameObject priceParent;
        [SerializeField]
        private GameObject goldImg;
        [SerializeField]
        private GameObject cashImg;
        [SerializeField]
        private UIImageText priceImageText;

        private bool dragging;

        void Awake()
        {
            priceParent.SetActive(false);
        }

        public void OnPirceText(Enums.Common.Currency currency, int price)
        {
            priceParent.SetActive(true);
            goldImg.SetActive(currency == Enums.Common.Currency.Gold);
            cashImg.SetActive(currency == Enums.Common.Currency.Cash);
            priceImageText.SetNum(price);
        }

        /// <summary>
        /// Starts a drag without a press on this handle, for an object just pulled out of a list.
        /// </summary>
        public void ForcedDragBegin()
        {
            dragging = true;
        }

        void Update()
        {
            if (!dragging)
                return;
            if (!Input.GetMouseButton(0))
            {
                dragging = false;
                return;
            }
            Scene.MapToolScene.Instance.PrepareObjectMousePos();
        }
    }
}
