/*
 * Shows one map object's upgrade screen: its cost at the current trap level, whether more upgrades
 * are allowed, and its description filled in with the values for the current and next level. Init
 * stores the metadata and prepares the embedded slot; RefreshUI then reads the trap level from
 * UserDataManager and redraws everything. Confirming opens an OK/Cancel popup, and only its OK
 * button sends the UpgradeTrap network message. OnUpgrade only plays the effect.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("ObjUpgradePanel")]
    public class ObjUpgradePanel : UI
    {
        Metadata.MapObject metadata;
        [SerializeField]
        UIImageText Cost;
        [SerializeField]
        UIMapToolMapObjectSlot mapObjSlot;
        [SerializeField]
        GameObject ConfirmBtn;
        [SerializeField]
        Text mapObjName;
        [SerializeField]
        Text mapObjExplain1;
        [SerializeField]
        Text mapObjExplain2;
        [SerializeField]
        Effect.BaseEffect fxUpgrade; //강화이펙트
        /// <summary>
        /// Cached level, replaced from UserDataManager on every RefreshUI.
        /// </summary>
        private int trapLv = 1;

        /// <summary>
        /// Must run before RefreshUI, which reads metadata.Id and would fail while metadata is
        /// still null.
        /// </summary>
        public void Init(Metadata.MapObject meta)
        {
            metadata = meta;
            mapObjSlot.Init(meta);
            mapObjSlot.RefreshUI();
            RefreshUI();
        }

        public override void RefreshUI()
        {
            base.RefreshUI();
            mapObjSlot.RefreshUI();
            trapLv = UserDataManager.Instance.GetTrapLv(metadata.Id);
            Metadata.MapObjectUpgradePrice priceData = TableDataManager.GetMetadata<Metadata.MapObjectUpgradePrice>(metadata.Id);
            // The price is indexed by the current level, so lvPrice needs at least trapLv + 1
            // entries.
            Cost.SetNum(priceData.lvPrice[trapLv]);
            Metadata.UserLevel userLvLm = TableDataManager.GetMetadata<Metadata.UserLevel>(UserDataManager.Instance.UserLevel);
            // The confirm button is hidden once the trap has reached the cap for the user's level.
            // It is shown again whenever the trap is below the cap.
            if (trapLv >= userLvLm.MapObjectLv)
            {
                ConfirmBtn.SetActive(false);
            }
            else
            {
                ConfirmBtn.SetActive(true);
            }
            mapObjName.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.MapObj, metadata.Id)).GetText();
            Metadata.Text explain = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.MapObjExplain, metadata.Id));
            List<int> intArr = new List<int>();
            // Current-level figures: the count first, then each value in order, each grown once
            // per level above 1. With Count 5, CountUp 2 and trapLv 3 the count is 5 + 2 * 2 = 9.
            // ValuesUp must be at least as long as Values.
            intArr.Add((int)(metadata.Count + (metadata.CountUp * (trapLv - 1))));
            for (int i = 0; i < metadata.Values.Length; i++)
            {
                intArr.Add((int)(metadata.Values[i] + (metadata.ValuesUp[i] * (trapLv - 1))));
            }
            mapObjExplain1.text = explain.GetSubstituteText(ref intArr);

            List<int> intArr2 = new List<int>();
            // Next-level figures use trapLv instead of trapLv - 1, so the same example gives 5 + 2
            // * 3 = 11.
            intArr2.Add((int)(metadata.Count + (metadata.CountUp * trapLv)));
            for (int i = 0; i < metadata.Values.Length; i++)
            {
                intArr2.Add((int)(metadata.Values[i] + (metadata.ValuesUp[i] * trapLv)));
            }
            mapObjExplain2.text = explain.GetSubstituteText(ref intArr2);
        }

        public void OnBackBtn()
        {
            UIManager.Instance.Hide<ObjUpgradePanel>();
        }

        /// <summary>
        /// Button 0 of the CommonOkCancel popup is the one wired to CallbackConfirm, so cancelling
        /// sends nothing.
        /// </summary>
        public void OnConfirm()
        {
            UIPopup popup = UIManager.Instance.Create<UIPopup>();
            Popup.DefualtPopupStyle uiPopup = popup.Init(UIPopup.PopupStyle.CommonOkCancel);
            uiPopup.SetText(0, Enums.TextCategory.System, 300);
            uiPopup.AddButtonEvent(0, CallbackConfirm);
        }

        /// <summary>
        /// Only sends the request. The local trap level is not changed here, so the panel keeps
        /// showing the old level until RefreshUI runs again.
        /// </summary>
        public void CallbackConfirm()
        {
            Message.Module.Port.UpgradeTrap msg = new Message.Module.Port.UpgradeTrap();
            msg.Id = metadata.Id;
            Galrolio.Network.Write(msg);
        }
        /// <summary>
        /// Spawns the effect prefab parented to the slot, so it plays over the object's icon.
        /// </summary>
        public void OnUpgrade()
        {
            //강화 이펙트 출력       
            Effect.BaseEffect.CreateEffectFromPrefab(fxUpgrade.gameObject, mapObjSlot.gameObject, mapObjSlot.gameObject);
        }
    }

}
