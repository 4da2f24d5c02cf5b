/*
 * A slot for one map object, used both in the map object list and on the upgrade panel. RefreshUI
 * picks its look from MapToolMapObjectPanel.IsUpgradeMode. In upgrade mode it shows the trap level
 * against the user level's cap. Otherwise it shows how many of this object are placed against how
 * many are allowed. OnClick either opens ObjUpgradePanel or runs CreateMapObj. CreateMapObj relies
 * on the counts and lock state left by the last normal-mode RefreshUI.
 */
using Data;
using Metadata;
using Scene;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Util;

namespace UI
{
    public class UIMapToolMapObjectSlot : UI
    {
        [SerializeField]
        int tableId;
        [SerializeField]
        GameObject newLabel;
        [SerializeField]
        Image mapObjectImage;
        [SerializeField]
        Image[] BG;
        [SerializeField]
        GameObject DisposeLabel;
        [SerializeField]
        UIImageText countImageText;
        [SerializeField]
        UIImageText maxImageText;
        [SerializeField]
        GameObject Lock;
        [SerializeField]
        GameObject UpgradeLabel;
        [SerializeField]
        GameObject MarkLock;
        [SerializeField]
        GameObject MarkUp;
        [SerializeField]
        UIImageText mapObjectMaxLevel;
        [SerializeField]
        UIImageText mapObjectCurLevel;

        Metadata.MapObject metadata;
        /// <summary>
        /// curCount and maxCount are only set by normal-mode RefreshUI and keep their old values in
        /// upgrade mode.
        /// </summary>
        private int curCount;
        private int maxCount;
        /// <summary>
        /// Optional. When given, clicks made while it is being dragged are ignored.
        /// </summary>
        private UUIOverScrollRecter cullingScroll;
        private Vector3 startMouse;
        private bool isPressed;
        private int trapLv = 1;

        void Awake()
        {

        }

        /// <summary>
        /// The loaded sprite is stored on the metadata, so later slots for the same object skip the
        /// load.
        /// </summary>
        public void Init(Metadata.MapObject meta, UUIOverScrollRecter cullingScroll = null)
        {
            this.cullingScroll = cullingScroll;
            metadata = meta;
            tableId = metadata.Id;
            if (meta.UIImageSprite == null)
                meta.UIImageSprite = ResourceManagerNew.Instance.Load<Sprite>("coin_illust.unity3d", meta.UIImage);
            mapObjectImage.sprite = meta.UIImageSprite;
            RefreshUI();
        }

        public override void RefreshUI()
        {
            base.RefreshUI();
            // All backgrounds are cleared first, and exactly one is turned back on below. Lock
            // is also cleared here and set again below only while the slot is still locked.
            foreach (Image img in BG)
                img.gameObject.SetActive(false);
            Lock.SetActive(false);

            // Get is expected to return the panel; a missing panel would fail here, unlike the
            // TryGetPanel used in PressUpdate.
            bool isUpgradeMode = UIManager.Instance.Get<MapToolMapObjectPanel>().IsUpgradeMode;
            if (isUpgradeMode)
            {
                //강화 출력
                UpgradeLabel.SetActive(true);
                DisposeLabel.SetActive(false);
                Metadata.UserLevel userLvLm = TableDataManager.GetMetadata<Metadata.UserLevel>(UserDataManager.Instance.UserLevel);

                trapLv = UserDataManager.Instance.GetTrapLv(metadata.Id);
                // BG[2] means the level cap is reached, BG[1] means it can be upgraded, BG[3]
                // means it is locked. The cap is tested first, so an object at the cap looks maxed
                // even if its OpenLv is above the user level.
                if (trapLv >= userLvLm.MapObjectLv)
                {
                    BG[2].gameObject.SetActive(true);
                    MarkLock.SetActive(true);
                    MarkUp.SetActive(false);
                }
                else if (UserDataManager.Instance.UserLevel >= metadata.OpenLv)
                {
                    BG[1].gameObject.SetActive(true);
                    MarkLock.SetActive(false);
                    MarkUp.SetActive(true);
                }
                else
                {
                    BG[3].gameObject.SetActive(true);
                    Lock.SetActive(true);
                    MarkLock.SetActive(false);
                    MarkUp.SetActive(false);
                }
                mapObjectMaxLevel.SetNum(userLvLm.MapObjectLv);
                mapObjectCurLevel.SetNum(trapLv);
            }
            else
            {
                //일반 출력
                UpgradeLabel.SetActive(false);
                DisposeLabel.SetActive(true);
                trapLv = UserDataManager.Instance.GetTrapLv(metadata.Id);
                // Allowed count grows with trap level: Count 2, CountUp 1 at level 3 gives 2 + 1 *
                // 2 = 4. Level 1 gives the base Count.
                maxCount = (int)(metadata.Count + (metadata.CountUp * (trapLv - 1)));
                maxImageText.SetNum(maxCount);

                curCount = 0;
                // Counts every object on the player's ship whose metadata Id matches this slot.
                List<MapObject> mapObjs = MapToolScene.Instance.GetMyShip().GetObjectInShip();
                foreach (MapObject ms in mapObjs)
                {
                    if (ms.Metadata.Id == tableId)
                        curCount++;
                }
                countImageText.SetNum(curCount);

                newLabel.SetActive(false);

                // BG[0] is the normal unlocked background; only a user level below OpenLv locks
                // the slot.
                if (UserDataManager.Instance.UserLevel >= metadata.OpenLv)
                {
                    BG[0].gameObject.SetActive(true);
                }
                else
                {
                    BG[3].gameObject.SetActive(true);
                    Lock.SetActive(true);
                }
            }
        }


        /// <summary>
        /// The Lock object doubles as the locked flag. The checks run in order: locked, dragging,
        /// no id.
        /// </summary>
        public void OnClick()
        {
            if (Lock.activeSelf)
                return;

            if (cullingScroll != null && cullingScroll.IsDrag)
                return;

            if (tableId == 0)
                return;

            bool isUpgradeMode = UIManager.Instance.Get<MapToolMapObjectPanel>().IsUpgradeMode;
            if (isUpgradeMode)
            {
                //강화
                ObjUpgradePanel panel = UIManager.Instance.Show<ObjUpgradePanel>();
                panel.Init(metadata);
            }
            else
            {
                CreateMapObj();
            }
        }

        /// <summary>
        /// Returns true only once placement has begun. The per-object cap blocks silently; the
        /// ship-wide cap shows System text 91.
        /// </summary>
        public bool CreateMapObj()
        {
            if (Lock.activeSelf)
                return false;

            if (tableId == 0)
                return false;

            if (curCount >= maxCount)
                return false;

            // The ship-wide cap counts all objects. With TrapLimit 10 and 10 placed, 11 > 10
            // blocks placement.
            if (MapToolScene.Instance.GetMyShip().GetObjectInShip().Count + 1 > UserDataManager.Instance.CurrentShipMatchDatas.Data.Metadata.TrapLimit)
            {
                FadeTextPanel panel = UIManager.Instance.Show<FadeTextPanel>();
                panel.Init(TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 91)));
                return false;
            }

            MapToolPrepareObj.MapToolObj objType = MapToolPrepareObj.MapToolObj.MapObject;
            int index = 1;
            MapToolScene.Instance.PrepareObject(tableId, objType, index);
            MapToolScene.Instance.PrepareObjectCenterPos();

            UIManager.Instance.Hide<MapToolMapObjectPanel>();
            return true;
        }

        void Update()
        {
            PressUpdate();
        }
        private void PressUpdate()
        {
            // Defaults to upgrade mode when the list panel is not found, so the method then
            // returns at once.
            bool isUpgradeMode = true;
            MapToolMapObjectPanel panel;
            if (UIManager.Instance.TryGetPanel<MapToolMapObjectPanel>(out panel))
                isUpgradeMode = panel.IsUpgradeMode;

            if (isUpgradeMode)
                return;

            if (!isPressed)
                return;
        }


        /// <summary>
        /// Records the press and the pointer position at that moment; PointUp and PointExit clear
        /// the press.
        /// </summary>
        public void PointDown()
        {
            isPressed = true;
            startMouse = Input.mousePosition;
        }
        public void PointUp()
        {
            isPressed = false;
        }
        public void PointExit()
        {
            isPressed = false;
        }
    }
}
