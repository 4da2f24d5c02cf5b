using UnityEngine;

namespace UI
{
    /// <summary>
    /// The shop for currencies, one page per tab. Tabs follow Enums.Common.Shop, except that the
    /// resource bar asks for the cash page with 0.
    /// </summary>
    [UIManager.UIAtt("PirateCoinShopPanel")]
    public class PirateCoinShopPanel : UI
    {
        [SerializeField] Transform pages;

        public Enums.Common.Shop CurrentTab { get; private set; }

        public override bool IsStackable()
        {
            return true;
        }

        /// <summary>
        /// Opens the page of the tab. Every caller passes 1 as the second argument: the normal shop
        /// has a single list on each page.
        /// </summary>
        public void InitNormalShop(int tab, int list)
        {
            OnClickTab(tab == 0 ? (int)Enums.Common.Shop.Cash : tab);
        }

        /// <summary>
        /// Page i of the pages holder is shown for tab i; the others are hidden.
        /// </summary>
        public void OnClickTab(int tab)
        {
            CurrentTab = (Enums.Common.Shop)tab;
            for (int i = 0; i < pages.childCount; i++)
                pages.GetChild(i).gameObject.SetActive(i == tab);
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<PirateCoinShopPanel>();
        }
    }
}
