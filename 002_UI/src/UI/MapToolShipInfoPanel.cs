/*
 * Shows one ship's details and drives buying, previewing and switching to it. Init stores the ship
 * and fills the view. On the first call it also saves the player's current map into the selected
 * preset before swapping the map's base ship for a preview. RefreshUI picks one of three states:
 * in use, owned, or for sale, with a grayed buy button when the player's level is below the ship's
 * OpenLv. Buying and switching each go through a confirmation popup whose first button runs
 * BuyCallback or DoChangeShip, and leaving through OnClickBack reloads the saved preset.
 */
using System;
using System.Linq;
using Enums;
using Message.Module.Shop;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using Metadata;
using UI.Popup;
using Scene;

namespace UI
{
    // Manual Mapping
    [UIManager.UIAtt("MapToolShipInfoPanel")]
    public class MapToolShipInfoPanel : UI
    {
        [SerializeField]
        GameObject BuyState;
        [SerializeField]
        GameObject HaveState;
        [SerializeField]
        GameObject UseState;
        [SerializeField]
        UIImageText locklvImgText;

        [SerializeField]
        GameObject GoldImg;
        [SerializeField]
        GameObject CashImg;
        [SerializeField]
        UIImageText priceImageText;
        [SerializeField]
        UIImageText boardCountImageText;
        [SerializeField]
        UIImageText MapObjCountImageText;

        [SerializeField]
        private Util.TableText shipName = null;

        [SerializeField]
        private Util.TableText shipExplain = null;

        /// <summary>
        /// Ship shown by this panel. It is null until the first Init, and Init reads a non-null
        /// value as a preview already running.
        /// </summary>
        Metadata.Ship metadata;

        [SerializeField]
        Text lvtextColor;
        [SerializeField]
        Text buytextColor;
        [SerializeField]
        Material grayScale;
        [SerializeField]
        GameObject okBtn;
        GameObject shipObj = null;

        void Awake()
        {
        }

        public override void RefreshUI()
        {
            // Without a UserDataManager instance nothing is updated, not even the name and limits
            // below.
            if (UserDataManager.Instance != null)
            {
                locklvImgText.SetNum(metadata.OpenLv);

                if (UserDataManager.Instance.haveShips.Contains(metadata.Id) == true) // 배를 갖고있는지 체크
                {
                    BuyState.SetActive(false);

                    // Init calls RefreshUI before ChangeBaseShip, so this compares against the
                    // base ship on the map before the swap: the ship in use, or the previous
                    // preview.
                    if (MapToolScene.Instance.GetMyShip().GetBaseShipTable() == metadata.Id)
                    {
                        HaveState.SetActive(false);
                        UseState.SetActive(true);
                    }
                    else
                    {
                        HaveState.SetActive(true);
                        UseState.SetActive(false);
                    }

                    lvtextColor.color = Color.white;
                }
                else // 배가 없을때
                {
                    // Equal level unlocks: with OpenLv 5, a level 5 player sees the buyable state
                    // with its price, while a level 4 player sees the grayed one.
                    if (UserDataManager.Instance.UserLevel >= metadata.OpenLv) // 배를 살 수 있을때
                    {
                        lvtextColor.color = Color.white;
                        BuyState.SetActive(true);
                        UseState.SetActive(false);
                        HaveState.SetActive(false);

                        int price = metadata.Cash; // 황금으로 사는 배인지 캐쉬로 사는 배인지 판단한다.
                        // Gold wins whenever it is above zero: Gold 0 and Cash 300 shows 300 with
                        // the cash icon, while Gold 500 shows 500 with the gold icon whatever Cash
                        // holds.
                        if (metadata.Gold > 0)
                        {
                            price = metadata.Gold;
                            GoldImg.SetActive(true);
                            CashImg.SetActive(false);
                        }
                        else
                        {
                            price = metadata.Cash;
                            GoldImg.SetActive(false);
                            CashImg.SetActive(true);
                            // Cash prices are drawn in magenta, with red and blue at full and
                            // green at zero.
                            priceImageText.FontColor = new Color(1f, 0, 1f);
                        }
                        priceImageText.SetNum(price);
                    }
                    else
                    {
                        BuyState.SetActive(true);
                        UseState.SetActive(false);
                        HaveState.SetActive(false);

                        // Below OpenLv the panel keeps the buy state but gets the grayscale
                        // material and gray text. OnBuyBtn rejects the tap through its own level
                        // check.
                        Image img = okBtn.GetComponent<Image>();
                        img.material = grayScale;
                        buytextColor.color = Color.gray;


                        int price = metadata.Cash; // 황금으로 사는 배인지 캐쉬로 사는 배인지 판단한다.
                        if (metadata.Gold > 0)
                        {
                            price = metadata.Gold;
                            GoldImg.SetActive(true);
                            CashImg.SetActive(false);
                        }
                        else
                        {
                            price = metadata.Cash;
                            GoldImg.SetActive(false);
                            CashImg.SetActive(true);
                            priceImageText.FontColor = new Color(1f, 0, 1f);
                        }
                        priceImageText.SetNum(price);
                    }
                }

               
                shipName.Init(Enums.TextCategory.Ship, metadata.Id);
                shipExplain.Init(Enums.TextCategory.ShipExplain, metadata.Id);

                // The boarding count and map object count come from the ship's PiratesLimit and
                // TrapLimit.
                boardCountImageText.SetNum(metadata.PiratesLimit);
                MapObjCountImageText.SetNum(metadata.TrapLimit);
            }
        }

        void Start() { }

        /// <summary>
        /// Opening the info view previews the ship by swapping the base ship on the player's own
        /// map; another ship picked while one is previewed swaps it again.
        /// </summary>
        public void Init(Metadata.Ship table)
        {
            // A non-null metadata means another ship is already being previewed. The preset saved
            // on the first preview is then kept instead of being overwritten with the preview
            // layout.
            bool previewing = metadata != null;
            metadata = table;

            RefreshUI();

            if (!previewing)
            {
                // Snapshots the map as it stands and stores it locally under the selected slot.
                // OnClickBack reloads this slot to undo the preview.
                Schema.Data.Preset originData = MapToolScene.Instance.GetMyShip().SaveShipNetwork();
                originData.Slot = UserDataManager.Instance.SelectedPresetSlot;
                UserDataManager.Instance.SetPreset(UserDataManager.Instance.SelectedPresetSlot, originData);
            }
            ShipMap myship = MapToolScene.Instance.GetMyShip();
            // The swap happens on every Init, whether or not a preview was already running.
            myship.ChangeBaseShip(metadata.Id);
        }

        /// <summary>
        /// Leaving reloads the preset saved by Init through PresetChange, which replaces the
        /// preview ship. MiniWaitPanel covers the wait until that finishes.
        /// </summary>
        public void OnClickBack()
        {
            UIManager.Instance.Hide<MapToolShipInfoPanel>();
            MapToolShipPanel shipPanel = UIManager.Instance.Get<MapToolShipPanel>();
            shipPanel.Open();

            UIManager.Instance.Show<MiniWaitPanel>();
            // Reselecting the same slot picks up the layout that Init stored through SetPreset.
            UserDataManager.Instance.SeletPreset(UserDataManager.Instance.SelectedPresetSlot);
            MapToolScene.Instance.PresetChange();
        }

        public void CallbackBackBtn()
        {
        }

        public void OnBuyBtn()
        {
            // Same level rule as RefreshUI: below OpenLv no popup is opened.
            if (UserDataManager.Instance.UserLevel < metadata.OpenLv)
                return;

            UIPopup pop = UIManager.Instance.Create<UIPopup>();
            var popStyle = pop.Init(UIPopup.PopupStyle.CommonOkCancel);
            
            int price = metadata.Cash; // 황금으로 사는 배인지 캐쉬로 사는 배인지 판단한다.
            // Gold above zero selects System text 182 filled with the gold price. Otherwise System
            // text 183 is filled with the cash price.
            if (metadata.Gold > 0)
            {
                Metadata.Text t = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 182));
                popStyle.SetText(0, t.GetSubstituteText(metadata.Gold ));
            }
            else
            {
                Metadata.Text t = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 183));
                popStyle.SetText(0, t.GetSubstituteText(metadata.Cash));
            }
           
            // Button 0 of the OK/Cancel popup sends the purchase.
            popStyle.AddButtonEvent(0, BuyCallback, true);
        }

        public void BuyCallback()
        {
            // Only the ship id is sent, and nothing local changes here.
            Galrolio.Network.Write<Message.Module.Shop.BuyShip>(new BuyShip() { Id = metadata.Id });
        }

        public void ChangeShip()
        {
            UIPopup pop = UIManager.Instance.Create<UIPopup>();
            var popStyle = pop.Init(UIPopup.PopupStyle.CommonOkCancel);
            // Switching waits for confirmation: button 0 runs DoChangeShip, and System text 306 is
            // the message.
            popStyle.AddButtonEvent(0, DoChangeShip, true);
            popStyle.SetText(0, TextCategory.System, 306);
        }

        public void DoChangeShip()
        {
            ShipMap myship = MapToolScene.Instance.GetMyShip();
            // Boarding data is refreshed from the map first. Only then is the match data's ship id
            // changed and recomputed by Refresh.
            UserDataManager.Instance.AutoRefreshBoardingDataCharacter(myship);
            UserDataManager.Instance.CurrentShipMatchDatas.SchemaData.Id = metadata.Id;
            UserDataManager.Instance.CurrentShipMatchDatas.Refresh();
            RefreshUI();



            UIPopup pop = UIManager.Instance.Create<UIPopup>();
            var popStyle = pop.Init(UIPopup.PopupStyle.CommonOk);
            popStyle.SetText(0, Enums.TextCategory.System, 191);
            // The ship list, and the character list when it is open, are redrawn after the switch.
            UIManager.Instance.Get<MapToolShipPanel>().RefreshUI();

            MapToolCharacterListPanel mapToolCharacterListPanel;
            if (UIManager.Instance.TryGetPanel<MapToolCharacterListPanel>(out mapToolCharacterListPanel))
            {
                mapToolCharacterListPanel.RefreshUI();
            }

            UIManager.Instance.Hide<MapToolShipInfoPanel>();

            MapToolShipPanel shipPanel = UIManager.Instance.Get<MapToolShipPanel>();
            shipPanel.Open();
        }

        public void OnShipBtn()
        {
            // Taps on the ship act only while the buy state is shown; owned or in-use ships ignore
            // them.
            if (BuyState.gameObject.activeSelf == true)
            {
                OnBuyBtn();
            }
        }
    }
}
