/*
 * Lets the player queue cannon level increases for power, accuracy and impact, preview them on the
 * ship's cannon, and send the chosen levels to the server after a gold-cost confirmation popup.
 * Saved levels come from the current ship data, and pending increases are kept separately in the
 * Plus fields, so OnReset can drop them without touching saved values. Each upgrade callback
 * raises one pending level, then RefreshLv redraws the numbers and rebuilds the cannon preview.
 * Start zooms the camera onto the cannon, and OnBackBtn restores the camera from the values Start
 * saved.
 */
using UnityEngine;
using Message.Module.Port;

namespace UI
{
    [UIManager.UIAtt("CannonUpgradePanel")]
    public class CannonUpgradePanel : UI
    {
        /// <summary>
        /// Cannon of the player's ship, reassigned on every RefreshCannonStat; Start relies on that
        /// having run before it reads the cannon's position.
        /// </summary>
        CharacterCannon cannon;
        /// <summary>
        /// Camera position and orthographic size captured in Start so OnBackBtn can return the
        /// camera to where it was before the panel opened.
        /// </summary>
        Vector3 prePos;
        float preOrtho;

        #region 변수
        /// <summary>
        /// Levels already saved for the current ship, reloaded by OnReset; upgrade prices are
        /// looked up starting from these levels.
        /// </summary>
        int CurImpactLv;
        int CurPowerLv;
        int CurAccuracyLv;

        /// <summary>
        /// Pending increases not yet sent; the shown and sent level of each stat is Cur plus Plus,
        /// e.g. 3 saved and 2 pending shows and sends 5.
        /// </summary>
        int PlusImpactLv;
        int PlusPowerLv;
        int PlusAccuracyLv;
        #endregion

        #region SerializeField
        [SerializeField]
        UIImageText PowerImgTxt;
        [SerializeField]
        UIImageText PowerImgMaxTxt;

        [SerializeField]
        UIImageText AccuracyImgTxt;
        [SerializeField]
        UIImageText AccuracyImgMaxTxt;

        [SerializeField]
        UIImageText ImpactImgTxt;
        [SerializeField]
        UIImageText ImpactImgMaxTxt;


        [SerializeField]
        GameObject PowerDetail;
        [SerializeField]
        GameObject AccuracyDetail;
        [SerializeField]
        GameObject ImpactDetail;

        [SerializeField]
        UIImageText PowerDetailLv;
        [SerializeField]
        UIImageText PowerDetailMoney;

        [SerializeField]
        UIImageText AccuracyDetailLv;
        [SerializeField]
        UIImageText AccuracyDetailMoney;

        [SerializeField]
        UIImageText ImpactDetailLv;
        [SerializeField]
        UIImageText ImpactDetailMoney;

        [SerializeField]
        GameObject CancelButton;

        /// <summary>
        /// Upper bound on every stat level, taken from the user's level metadata in Start; if that
        /// metadata is missing it stays 0, so with non-negative levels every upgrade call returns
        /// at its first check.
        /// </summary>
        int MaxTable;
        #endregion

        #region Private Function
        /// <summary>
        /// Builds fresh ship data from the base ship table with the previewed power and accuracy
        /// levels, re-initializes the cannon with it and fills its power to the maximum so the
        /// preview shows full strength.
        /// </summary>
        void RefreshCannonStat()
        {
            ShipMap ship = Scene.MapToolScene.Instance.GetMyShip();

            cannon = ship.CharacterCannon;

            Data.Ship data = Data.Ship.GenerateDataWithSchemaData(ship.GetBaseShipTable());
            data.SetPower(CurPowerLv + PlusPowerLv);
            data.SetAccuracy(CurAccuracyLv + PlusAccuracyLv);
            data.Refresh(0);
            ship.CharacterCannon.Init(data);
            cannon.Power = cannon.MaxPower;
        }
        #endregion

        #region MonoBehaviour
        void Start()
        {
            Metadata.UserLevel userLev = TableDataManager.GetMetadata<Metadata.UserLevel>(UserDataManager.Instance.UserLevel);

            if (userLev != null)
                MaxTable = userLev.CannonLv;

            // OnReset must run first: through RefreshLv it calls RefreshCannonStat, which assigns
            // cannon before its position is read below.
            OnReset();
            RefreshCannonStat();

            prePos = CameraManager.Instance.GetPos();
            preOrtho = CameraManager.Instance.CameraGO.orthographicSize;
            CameraManager.Instance.SetOrthoDestSize(15.0f);

            // Targets a point 22 units to the right of the cannon; the same second argument 3.0 is
            // used when OnBackBtn moves the camera back.
            Vector3 comePos = cannon.transform.position;
            comePos.x += 22.0f;
            CameraManager.Instance.SetDesirePos3(comePos, 3.0f);
        }
        #endregion

        /// <summary>
        /// Shows each stat's combined level and the shared maximum, then rebuilds the cannon
        /// preview so it matches the numbers.
        /// </summary>
        void RefreshLv()
        {
            PowerImgTxt.SetNum(CurPowerLv + PlusPowerLv);
            AccuracyImgTxt.SetNum(CurAccuracyLv + PlusAccuracyLv);
            ImpactImgTxt.SetNum(CurImpactLv + PlusImpactLv);

            PowerImgMaxTxt.SetNum(MaxTable);
            AccuracyImgMaxTxt.SetNum(MaxTable);
            ImpactImgMaxTxt.SetNum(MaxTable);

            RefreshCannonStat();
        }

        //NGUI용 CallBack Function

        public void OnUpgradeImpact()
        {
            // Rejects a step that would pass MaxTable; e.g. with MaxTable 10, saved 8 and 2
            // pending, 8 + 2 + 1 = 11 and nothing changes.
            if (CurImpactLv + PlusImpactLv + 1 > MaxTable)
                return;

            CancelButton.SetActive(true);

            ++PlusImpactLv;
            RefreshLv();

            ImpactDetail.SetActive(true);
            ImpactDetailLv.SetNum(PlusImpactLv);

            // Cost is the sum of one ShipStat row per pending step, keyed by the level being left:
            // saved 3 with 2 pending adds the impact prices of rows 3 and 4.
            int money = 0;
            for (int i = 0; i < PlusImpactLv; ++i)
                money += TableDataManager.GetMetadata<Metadata.ShipStat>(CurImpactLv + i).ImpactPrice;


            ImpactDetailMoney.SetNum(money);
        }

        /// <summary>
        /// Same pattern as OnUpgradeImpact, using the power levels and the PowerPrice column.
        /// </summary>
        public void OnUpgradePower()
        {
            if (CurPowerLv + PlusPowerLv + 1 > MaxTable)
                return;

            CancelButton.SetActive(true);

            ++PlusPowerLv;
            RefreshLv();

            PowerDetail.SetActive(true);
            PowerDetailLv.SetNum(PlusPowerLv);

            int money = 0;
            for (int i = 0; i < PlusPowerLv; ++i)
                money += TableDataManager.GetMetadata<Metadata.ShipStat>(CurPowerLv + i).PowerPrice;
            PowerDetailMoney.SetNum(money);
        }
        /// <summary>
        /// Same pattern as OnUpgradeImpact, using the accuracy levels and the AccuracyPrice column.
        /// </summary>
        public void OnUpgradeAccuracy()
        {
            if (CurAccuracyLv + PlusAccuracyLv + 1 > MaxTable)
                return;

            CancelButton.SetActive(true);

            ++PlusAccuracyLv;
            RefreshLv();

            AccuracyDetail.SetActive(true);
            AccuracyDetailLv.SetNum(PlusAccuracyLv);

            int money = 0;
            for (int i = 0; i < PlusAccuracyLv; ++i)
                money += TableDataManager.GetMetadata<Metadata.ShipStat>(CurAccuracyLv + i).AccuracyPrice;
            AccuracyDetailMoney.SetNum(money);
        }
        /// <summary>
        /// Discards pending increases, hides the cost details and Cancel button, and reloads saved
        /// levels from the current ship data; Start also uses it to initialize.
        /// </summary>
        public void OnReset()
        {
            CancelButton.SetActive(false);
            ImpactDetail.SetActive(false);
            AccuracyDetail.SetActive(false);
            PowerDetail.SetActive(false);
            CurAccuracyLv = UserDataManager.Instance.CurrentShipMatchDatas.SchemaData.AccuracyLevel;
            CurImpactLv = UserDataManager.Instance.CurrentShipMatchDatas.SchemaData.ImpactLevel;
            CurPowerLv = UserDataManager.Instance.CurrentShipMatchDatas.SchemaData.PowerLevel;

            PlusImpactLv = 0;
            PlusPowerLv = 0;
            PlusAccuracyLv = 0;



            RefreshLv();
        }
        /// <summary>
        /// Totals the cost of all pending steps across the three stats with the same per-level rows
        /// the upgrade callbacks use, then asks for confirmation in a popup priced in gold; the
        /// send happens only when button 0 is pressed.
        /// </summary>
        public void OnConfirm()
        {
            int money = 0;

            for (int i = 0; i < PlusAccuracyLv; ++i)
                money += TableDataManager.GetMetadata<Metadata.ShipStat>(CurAccuracyLv + i).AccuracyPrice;

            for (int i = 0; i < PlusPowerLv; ++i)
                money += TableDataManager.GetMetadata<Metadata.ShipStat>(CurPowerLv + i).PowerPrice;

            for (int i = 0; i < PlusImpactLv; ++i)
                money += TableDataManager.GetMetadata<Metadata.ShipStat>(CurImpactLv + i).ImpactPrice;

            UIPopup p = UIManager.Instance.Create<UIPopup>();

            Popup.CommonOkCancelResourcePopupStyle style = p.Init(UIPopup.PopupStyle.CommonOkCancelResource) as Popup.CommonOkCancelResourcePopupStyle;
            style.SetText(UIPopup.PopupText.Main, Enums.TextCategory.System, 176);
            style.SetPrice(Enums.Common.Currency.Gold,money);
            style.AddButtonEvent(0, CallBackConfirm);
        }
        /// <summary>
        /// Sends the absolute target levels, not the pending increases.
        /// </summary>
        public void CallBackConfirm()
        {
            Galrolio.Network.Write(new Message.Module.Port.UpgradeCannon
                {
                    Accuracy = CurAccuracyLv + PlusAccuracyLv,
                    Impact = CurImpactLv + PlusImpactLv,
                    Power = CurPowerLv + PlusPowerLv
                }, true); 
        }
        /// <summary>
        /// Restores the camera captured in Start, sets cannon power back to 1.0 after the
        /// full-power preview, swaps back to the main map tool panel with profile, gold and gem
        /// resources, and returns the scene to menu state.
        /// </summary>
        public void OnBackBtn()
        {
            CameraManager.Instance.SetOrthoDestSize(preOrtho);
            CameraManager.Instance.SetDesirePos3(prePos, 3.0f);

            cannon.Power = 1.0f;

            UIManager.Instance.Hide<CannonUpgradePanel>();
            UIManager.Instance.Show<MaptoolMainPanel>();

            ResourcePanel resourcePanel;

            if (UIManager.Instance.TryGetPanel<ResourcePanel>(out resourcePanel))
            {
                resourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gold);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gem);
                resourcePanel.RefreshUI();
            }

            Scene.MapToolScene.Instance.SceneState = Scene.MapToolScene.SceneStateType.Menu;
        }
    }
}
