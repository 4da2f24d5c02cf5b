/*
 * Lists the player's characters as coin slots in the map tool so they can be picked for boarding,
 * filtered by favorite or class group. Awake builds one slot per owned character, sorts them by
 * power and orders the hierarchy to match; RefreshUI then activates only slots that pass the
 * current filter and are not already boarded. Open and Close drive the panel animation and the
 * resource bar, and Open switches the scene into character create mode. A simple info popup can be
 * shown over the list, with scrolling disabled while it is open.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UI
{
    [UIManager.UIAtt("MapToolCharacterListPanel")]
    public class MapToolCharacterListPanel : UI
    {
        public enum CullingType
        {
            Favorite,
            All,
            Normal,
            Sword,
            Lance,
            Hammer
        }

        [SerializeField]
        UIMapToolCoinSlot prefap;

        [SerializeField]
        UIImageText useCharaterNum;

        [SerializeField]
        UIImageText limitCharaterNum;

        /// <summary>
        /// Fetched lazily from UIManager the first time Open or OnClickBack needs it.
        /// </summary>
        ResourcePanel recourcePanel;
        Animator animator;

        public Util.UUIOverScrollRecter scrollRect;

        /// <summary>
        /// Parent of the prefab; new slots go under it so they share its layout.
        /// </summary>
        Transform listParent;
        public bool isOpen = true;

        /// <summary>
        /// Active filter; starts at All, and SetCull ignores requests for the value already set.
        /// </summary>
        CullingType currentCullType = CullingType.All;
        List<UICoinSlot> slots = new List<UICoinSlot>();

        /// <summary>
        /// Set while the simple card info popup is open, together with disabling the scroll rect.
        /// </summary>
        public bool IsOpendInfo = false;

        #region MonoBehaviour
        void Awake()
        {
            listParent = prefap.transform.parent;
            this.scrollRect = transform.GetComponentInChildren<Util.UUIOverScrollRecter>();
            this.animator = this.gameObject.GetComponent<Animator>();

            // When the game was started directly in the map tool scene, no slots are built here.
            if (SceneManager.Instance.StartedScene == typeof(Scene.MapToolScene))
                return;

            foreach (KeyValuePair<int, SchemaDataMatch<Schema.Data.Character, Data.Card>> cardData in UserDataManager.Instance.CharacterDatas)
                Add(cardData.Value.Data);

            // Sibling indices are reassigned after sorting so the layout shows slots in power
            // order rather than the order they were created.
            slots.Sort(UICoinSlot.PowerCompare);

            for (int i = 0; i < slots.Count; ++i)
                slots[i].transform.SetSiblingIndex(i);

            this.RefreshUI();
        }
        #endregion

        /// <summary>
        /// Refreshes slots before animating in; the resource bar is reduced to the profile entry
        /// and the limit shows the current ship's pirate limit.
        /// </summary>
        public void Open()
        {
            this.RefreshUI();

            isOpen = true;
            if (recourcePanel == null)
                UIManager.Instance.TryGetPanel<ResourcePanel>(out recourcePanel);

            recourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
            recourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
            recourcePanel.RefreshUI();
            animator.Play("Open");

            Scene.MapToolScene.Instance.SceneState = Scene.MapToolScene.SceneStateType.CreateMode;
            Scene.MapToolScene.Instance.curCreateType = Scene.MapToolScene.CreateType.Character;

            limitCharaterNum.SetNum(UserDataManager.Instance.CurrentShipMatchDatas.Data.Metadata.PiratesLimit);
        }
        public void Close()
        {
            isOpen = false;
            animator.Play("Close");
        }
        #region NGUI_CallBackFunction

        /// <summary>
        /// Reopens the main panel through ReturnOpen if it already exists, otherwise shows it, then
        /// restores profile, gold and gem resources and menu state.
        /// </summary>
        public void OnClickBack()
        {
            Close();

            MaptoolMainPanel maptoolMainPanel;
            if (UIManager.Instance.TryGetPanel<MaptoolMainPanel>(out maptoolMainPanel))
                maptoolMainPanel.ReturnOpen();
            else
                UIManager.Instance.Show<MaptoolMainPanel>();

            if (recourcePanel == null)
                UIManager.Instance.TryGetPanel<ResourcePanel>(out recourcePanel);

            recourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
            recourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
            recourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gold);
            recourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gem);
            recourcePanel.RefreshUI();

            Scene.MapToolScene.Instance.SceneState = Scene.MapToolScene.SceneStateType.Menu;
        }
        #endregion
        #region Manage Slot

        #region Private

        /// <summary>
        /// Ignores null cards; each slot is cloned from the prefab, parented with
        /// worldPositionStays false to keep its local layout, and named by its index at creation,
        /// so the first is MaptoolCoinSlot0.
        /// </summary>
        private void Add(Data.Card characterData)
        {
            if (characterData == null)
                return;

            UIMapToolCoinSlot slot = UIMapToolCoinSlot.Instantiate(prefap) as UIMapToolCoinSlot;
            slot.Init(characterData);
            slot.transform.SetParent(listParent, false);
            slot.gameObject.SetActive(true);

            slot.SetName("MaptoolCoinSlot" + slots.Count);
            this.slots.Add(slot);
        }
        /// <summary>
        /// Shows the first slot whose card UID matches; an unknown UID does nothing, and a later
        /// RefreshUI can hide the slot again through the filter.
        /// </summary>
        public void Active(int uid)
        {
            for (int i = 0; i < slots.Count; ++i)
            {
                if (slots[i].Data.schemadata.UID != uid)
                    continue;

                slots[i].gameObject.SetActive(true);
                return;
            }
        }
        #endregion
        #region 정렬

        /// <summary>
        /// Boarded characters are hidden under every filter. Each class filter accepts a pair of
        /// classes, e.g. Sword also shows Pistol and Hammer also shows HeavyGun; Favorite checks
        /// the card's favorite flag.
        /// </summary>
        bool CheckSlotActive(UICoinSlot slot)
        {
            if (UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(slot.Data.schemadata.UID))
                return false;

            switch (currentCullType)
            {
                case CullingType.All:
                    return true;
                case CullingType.Favorite:
                    if (slot.Data.schemadata.Favorite)
                        return true;
                    break;
                case CullingType.Hammer:
                    if(slot.Data.metadata.Class == Enums.CardMeta.ClassType.Hammer || slot.Data.metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
                        return true;
                    break;
                case CullingType.Lance:
                    if (slot.Data.metadata.Class == Enums.CardMeta.ClassType.Lance || slot.Data.metadata.Class == Enums.CardMeta.ClassType.Rifle)
                        return true;
                    break;
                case CullingType.Sword:
                    if (slot.Data.metadata.Class == Enums.CardMeta.ClassType.Sword || slot.Data.metadata.Class == Enums.CardMeta.ClassType.Pistol)
                        return true;
                    break;
                case CullingType.Normal:
                    if(slot.Data.metadata.Class == Enums.CardMeta.ClassType.Normal || slot.Data.metadata.Class == Enums.CardMeta.ClassType.Range)
                        return true;
                    break;
            }
            return false;
        }
        public void RefreshBordingCount()
        {
            this.useCharaterNum.SetNum(UserDataManager.Instance.BoardingCharacterDatas.Count);
        }
        /// <summary>
        /// Updates the boarded and limit counts, then applies CheckSlotActive to every slot.
        /// </summary>
        public override void RefreshUI()
        {
            base.RefreshUI();
            //CharacetrSlot avtivate
            this.useCharaterNum.SetNum(UserDataManager.Instance.BoardingCharacterDatas.Count);
            this.limitCharaterNum.SetNum(UserDataManager.Instance.CurrentShipMatchDatas.Data.Metadata.PiratesLimit);

            for (int i = 0; i < slots.Count; ++i)
                slots[i].gameObject.SetActive(CheckSlotActive(slots[i]));
        }
        void SetCull(CullingType type)
        {
            if (type == currentCullType)
                return;

            currentCullType = type;

            this.RefreshUI();
        }
        #region NGUI_CallBackFunction

        /// <summary>
        /// Only the toggle switching on sets the filter; off events return early.
        /// </summary>
        public void OnToggleFavorite(bool isOn)
        {
            if (isOn == false)
                return;

            SetCull(CullingType.Favorite);
        }

        public void OnToggleAll(bool isOn)
        {
            if (isOn == false)
                return;

            SetCull(CullingType.All);
        }

        public void OnToggleNormal(bool isOn)
        {
            if (isOn == false)
                return;

            SetCull(CullingType.Normal);
        }

        public void OnToggleSword(bool isOn)
        {
            if (isOn == false)
                return;

            SetCull(CullingType.Sword);
        }

        public void OnToggleLance(bool isOn)
        {
            if (isOn == false)
                return;

            SetCull(CullingType.Lance);
        }

        public void OnToggleHammer(bool isOn)
        {
            if (isOn == false)
                return;

            SetCull(CullingType.Hammer);
        }
        #endregion
        #endregion
        #endregion

        #region 간소화정보창

        /// <summary>
        /// Disables list scrolling while the info popup is open; HideSimpleInfo turns it back on.
        /// </summary>
        public void ShowSimpleInfo(Data.Card data)
        {
            scrollRect.enabled = false;
            IsOpendInfo = true;
            SimpleCardInfoPanel scip = UIManager.Instance.Show<SimpleCardInfoPanel>();
            scip.Init(data, SimpleCardInfoPanel.CloseTypeEnum.Nothing, SimpleCardInfoPanel.PosType.Top);
        }
        public void HideSimpleInfo()
        {
            scrollRect.enabled = true;
            IsOpendInfo = false;
            SimpleCardInfoPanel.Close();
        }
        #endregion

        /// <summary>
        /// Refreshes after auto boarding so newly boarded characters leave the list and the boarded
        /// count matches.
        /// </summary>
        public void OnAutoBoarding()
        {
            Scene.MapToolScene.Instance.AutoBoarding();
            RefreshBordingCount();
            RefreshUI();
        }
    }
}
