using System;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The shop for currencies, one page per tab (Enums.Common.Shop), each listing the shop table's
    /// products of that tab in a PirateCoinBuyButton row.
    /// </summary>
    [UIManager.UIAtt("PirateCoinShopPanel")]
    public class PirateCoinShopPanel : UI
    {
        [SerializeField] Transform pages;
        [SerializeField] PirateCoinBuyButton productPrefab;

        public override bool IsStackable()
        {
            return true;
        }

        void Start()
        {
            foreach (Metadata.Shop meta in TableDataManager.GetMetadatas<Metadata.Shop>())
            {
                PirateCoinBuyButton row = Instantiate(productPrefab, pages.GetChild((int)meta.Tab));
                row.name = meta.Id.ToString();
                row.gameObject.SetActive(true);
                if (!string.IsNullOrEmpty(meta.Ads))
                    row.Setting(meta.Currency, "Ad");
                else if (meta.Currency == Enums.Common.Currency.None)
                    row.Setting(meta.Currency, meta.Cost);
                else
                    row.Setting(meta.Currency, meta.Price);
                row.SettingName(meta.Amount + " " + meta.Tab);
                row.GetComponent<Button>().onClick.AddListener(() => OnClickBuy(meta));
            }
        }

        /// <summary>
        /// Opens the page of the tab; 0, the resource bar's cash button, is the cash page. A first
        /// argument that is no tab (the promote panel passes the pirate card type) opens the page of
        /// the currency in the second.
        /// </summary>
        public void InitNormalShop(int tab, int currency)
        {
            if (tab == 0)
                tab = (int)Enums.Common.Shop.Cash;
            else if (!Enum.IsDefined(typeof(Enums.Common.Shop), tab))
                tab = (int)Enum.Parse(typeof(Enums.Common.Shop), ((Enums.Common.Currency)currency).ToString());
            OnClickTab(tab);
        }

        /// <summary>
        /// Page i of the pages holder is shown for tab i; the others are hidden.
        /// </summary>
        public void OnClickTab(int tab)
        {
            for (int i = 0; i < pages.childCount; i++)
                pages.GetChild(i).gameObject.SetActive(i == tab);
        }

        /// <summary>
        /// A rewarded ad's offer plays its ad; a real-money product goes to the store; a currency one
        /// is checked against the balance (the too-little popup when short) and bought from the server.
        /// </summary>
        public void OnClickBuy(Metadata.Shop meta)
        {
            if (meta.Ads == Schema.Enums.Ads.Type.Boon.ToString())
            {
                AdsManager.Instance.ShowBoonAds();
                return;
            }
            if (meta.Ads == Schema.Enums.Ads.Type.InstantStepReward.ToString())
            {
                AdsManager.Instance.ShowInstantStepRewardAds();
                return;
            }
            if (meta.Currency == Enums.Common.Currency.None)
            {
                UIManager.Instance.Show<NetworkPreWaitPanel>();
                (AuthenticationManager.StovePlatform as Authentication.Stove).BuyItem(meta.Product, meta.Cost, meta.Money);
                return;
            }
            if (Held(meta.Currency) < meta.Price)
            {
                ShowShortPopup(meta);
                return;
            }
            UIManager.Instance.Show<NetworkPreWaitPanel>();
            Galrolio.Network.Write(new Message.Module.Shop.BuyShopItem { Id = meta.Id });
        }

        static int Held(Enums.Common.Currency currency)
        {
            return currency == Enums.Common.Currency.Gold ? (int)UserDataManager.Instance.GameMoney : (int)UserDataManager.Instance.CashMoney;
        }

        /// <summary>
        /// The game's too-little popup: the price of the product against what the player holds.
        /// </summary>
        public static void ShowShortPopup(Metadata.Shop meta)
        {
            var popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.NeedMaterial) as Popup.NeedMaterial;
            popup.SetText(0, Enums.TextCategory.System, 639);
            popup.SetPrice(0, meta.Currency, Held(meta.Currency), meta.Price);
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<PirateCoinShopPanel>();
        }
    }
}
