/*
 * Tab components of the crew-management panel. The filter tab's IsShown predicate is applied by
 * the pirate list. Beside these are a tab for the current pirate, the pirate list itself, a detail
 * tab and an item list. The pirate list keeps one slot per owned pirate and resyncs with
 * UserDataManager whenever AcquireSlots is read, so every method going through that property sees
 * current ownership. The item list instead rebuilds all of its slots on every Refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI.PiratesManage
{
    /// <summary>
    /// The list filters a state sets before Init applies them to the pirate list. A rank of -1 is
    /// no limit; CullingDatas are pirates hidden by name; ClassFilter is the class toggles' choice.
    /// </summary>
    public class LeftCharacterListOptionTap : MonoBehaviour
    {
        public enum OptionalCullingType
        {
            None,
            Boarding,
            Favorite,
        }

        public int OptionalMinRank = -1;
        public int OptionalMaxRank = -1;
        public int OptionalCullingRank = -1;
        public OptionalCullingType OptionalCulling1 = OptionalCullingType.None;
        public OptionalCullingType OptionalCulling2 = OptionalCullingType.None;
        public List<Data.Card> CullingDatas = new List<Data.Card>();
        public Enums.CardMeta.ClassFilter ClassFilter = Enums.CardMeta.ClassFilter.All;

        public void Init()
        {
            // The filter is applied to the list of the PiratesManagePanel that UIManager returns,
            // not to a list held by this tab.
            UIManager.Instance.Get<PiratesManagePanel>().rightCharacterListTap.ApplyFilter(IsShown);
        }

        /// <summary>
        /// Drops the state's options; the class the toggles chose stays.
        /// </summary>
        public void ClearOptions()
        {
            OptionalMinRank = -1;
            OptionalMaxRank = -1;
            OptionalCullingRank = -1;
            OptionalCulling1 = OptionalCullingType.None;
            OptionalCulling2 = OptionalCullingType.None;
            CullingDatas.Clear();
            Init();
        }

        /// <summary>
        /// The checks run in order and any failing one hides the slot. With min 2, max 4 and no
        /// culling rank, grade 1 is hidden and grade 3 is shown unless culled. A culling rank of 2
        /// shows only grade 2.
        /// </summary>
        public bool IsShown(UIPiratesManagePirateSlot slot)
        {
            int grade = slot.Data.Rank.Grade;
            if (OptionalMinRank >= 0 && grade < OptionalMinRank)
            {
                return false;
            }
            if (OptionalMaxRank >= 0 && grade > OptionalMaxRank)
            {
                return false;
            }
            if (OptionalCullingRank >= 0 && grade != OptionalCullingRank)
            {
                return false;
            }
            if (IsCulled(OptionalCulling1, slot) || IsCulled(OptionalCulling2, slot))
            {
                return false;
            }
            if (Enums.CardMeta.IsCulledByFilter(ClassFilter, slot.Data.metadata))
            {
                return false;
            }
            // A card found in CullingDatas by the list's equality check is hidden.
            return !CullingDatas.Contains(slot.Data);
        }

        /// <summary>
        /// None, or any value the switch does not name, culls nothing.
        /// </summary>
        private static bool IsCulled(OptionalCullingType type, UIPiratesManagePirateSlot slot)
        {
            switch (type)
            {
                case OptionalCullingType.Boarding:
                    return slot.isBoardedOrPreseted;
                case OptionalCullingType.Favorite:
                    return slot.Data.schemadata.Favorite;
            }
            return false;
        }
    }

    /// <summary>
    /// The pirate the current state works on, with its spine figure. Init with a second card
    /// shows that card's values (an experience gain being counted up) for the first pirate.
    /// </summary>
    public class LeftCurrentCharacterInfoTap : MonoBehaviour
    {
        public SpineCharacterForUI SpineCharacterForUI;
        [SerializeField]
        private Text nameText;
        [SerializeField]
        private Text levelText;

        public Data.Card data;
        private Data.Card viewData;

        public void Init(Data.Card data)
        {
            Init(data, data);
        }

        /// <summary>
        /// The spine figure follows data, while the name and level come from viewData.
        /// </summary>
        public void Init(Data.Card data, Data.Card viewData)
        {
            this.data = data;
            this.viewData = viewData;
            SpineCharacterForUI.Init(data);
            RefreshUI();
        }

        public void RefreshUI()
        {
            // Before any Init, viewData is null and RefreshUI does nothing.
            if (viewData == null)
            {
                return;
            }

            nameText.text = viewData.GetName();
            levelText.text = viewData.Level.ToString();
        }

        public void SetSpineActive(bool isActive)
        {
            SpineCharacterForUI.gameObject.SetActive(isActive);
        }
    }

    /// <summary>
    /// A slot for every pirate the player owns, made and dropped as the crew changes; a filter
    /// only hides slots. SelectSlotList keeps the selection in the order it was made.
    /// </summary>
    public class RightCharacterListTap : MonoBehaviour
    {
        [SerializeField]
        private UIPiratesManagePirateSlot slotPrefap;
        [SerializeField]
        private Transform listParent;

        public List<UIPiratesManagePirateSlot> SelectSlotList = new List<UIPiratesManagePirateSlot>();

        private List<UIPiratesManagePirateSlot> acquireSlots = new List<UIPiratesManagePirateSlot>();
        private Predicate<UIPiratesManagePirateSlot> filter;

        /// <summary>
        /// Every read runs Sync, which can create or destroy slots, so reading the property inside
        /// a loop repeats that work.
        /// </summary>
        public List<UIPiratesManagePirateSlot> AcquireSlots
        {
            get
            {
                Sync();
                return acquireSlots;
            }
        }

        /// <summary>
        /// The first pass walks the slots backwards so RemoveAt skips none. It keeps a slot only
        /// while its pirate is still owned by the same card object, and destroys the rest after
        /// dropping them from the selection. The second pass makes a slot for each owned pirate not
        /// kept, so a card replaced by a new object under the same uid gets a fresh, unselected
        /// slot.
        /// </summary>
        private void Sync()
        {
            var owned = UserDataManager.Instance.CharacterDatas;
            var shown = new HashSet<int>();
            for (int i = acquireSlots.Count - 1; i >= 0; i--)
            {
                UIPiratesManagePirateSlot slot = acquireSlots[i];
                SchemaDataMatch<Schema.Data.Character, Data.Card> match;
                // A slot destroyed by Unity compares equal to null, so it is dropped here as well.
                if (slot != null && owned.TryGetValue(slot.Data.schemadata.UID, out match) && match.Data == slot.Data)
                {
                    shown.Add(slot.Data.schemadata.UID);
                    continue;
                }

                acquireSlots.RemoveAt(i);
                SelectSlotList.Remove(slot);
                if (slot != null)
                {
                    Destroy(slot.gameObject);
                }
            }

            foreach (var pair in owned.List)
            {
                if (pair.value == null || shown.Contains(pair.key))
                {
                    continue;
                }

                UIPiratesManagePirateSlot slot = Instantiate(slotPrefap, listParent, false);
                slot.Init(pair.value.Data);
                // New slots take the current filter; before any ApplyFilter they all show.
                slot.gameObject.SetActive(filter == null || filter(slot));
                acquireSlots.Add(slot);
            }
        }

        public void ApplyFilter(Predicate<UIPiratesManagePirateSlot> filter)
        {
            this.filter = filter;
            foreach (UIPiratesManagePirateSlot slot in AcquireSlots)
            {
                slot.gameObject.SetActive(filter(slot));
            }
        }

        /// <summary>
        /// A linear search after a resync; a uid that is not owned returns null.
        /// </summary>
        public UIPiratesManagePirateSlot GetSlot(int uid)
        {
            foreach (UIPiratesManagePirateSlot slot in AcquireSlots)
            {
                if (slot.Data.schemadata.UID == uid)
                {
                    return slot;
                }
            }
            return null;
        }

        public void RefreshSlot(int uid)
        {
            UIPiratesManagePirateSlot slot = GetSlot(uid);
            if (slot != null)
            {
                slot.RefreshUI();
            }
        }

        public void RefreshAll()
        {
            foreach (UIPiratesManagePirateSlot slot in AcquireSlots)
            {
                slot.RefreshUI();
            }
        }

        /// <summary>
        /// Duplicates are ignored, so the list keeps the order in which slots were first selected.
        /// </summary>
        public void AddSelectedCharacter(UIPiratesManagePirateSlot slot)
        {
            if (!SelectSlotList.Contains(slot))
            {
                SelectSlotList.Add(slot);
            }
        }

        public void RemoveSelectedCharacter(UIPiratesManagePirateSlot slot)
        {
            SelectSlotList.Remove(slot);
        }

        /// <summary>
        /// Deselects every slot; the slots stay.
        /// </summary>
        public void Clear()
        {
            // This reads the field rather than AcquireSlots, so no resync happens. SelectSlotList
            // is emptied even for entries whose slot no longer exists.
            foreach (UIPiratesManagePirateSlot slot in acquireSlots)
            {
                if (slot != null && slot.isSelected)
                {
                    slot.Deselect();
                }
            }
            SelectSlotList.Clear();
        }
    }

    /// <summary>
    /// Full details of the pirate shown; Init with a second card shows that card's values.
    /// </summary>
    public class RightCharacterInfoTap : MonoBehaviour
    {
        public PirateInfo pirateInfo;

        public void Init(Data.Card data)
        {
            pirateInfo.Init(data);
        }

        /// <summary>
        /// Only viewData reaches pirateInfo; data is not used by this overload.
        /// </summary>
        public void Init(Data.Card data, Data.Card viewData)
        {
            pirateInfo.Init(viewData);
        }

        public void RefreshUI()
        {
            pirateInfo.Refresh();
        }
    }

    /// <summary>
    /// The player's items that pass the state's filter, one slot each.
    /// </summary>
    public class RightItemListTap : MonoBehaviour
    {
        [SerializeField]
        private UIPiratesManageItemSlot slotPrefap;
        [SerializeField]
        private Transform listParent;

        private List<UIPiratesManageItemSlot> slots = new List<UIPiratesManageItemSlot>();

        /// <summary>
        /// Every call destroys all slots and makes new ones, in ItemDatas order, for the items the
        /// filter accepts.
        /// </summary>
        public void Refresh(Predicate<Data.Item> filter)
        {
            foreach (UIPiratesManageItemSlot slot in slots)
            {
                if (slot != null)
                {
                    Destroy(slot.gameObject);
                }
            }
            slots.Clear();

            foreach (var pair in UserDataManager.Instance.ItemDatas.List)
            {
                if (pair.value == null || !filter(pair.value.Data))
                {
                    continue;
                }

                UIPiratesManageItemSlot slot = Instantiate(slotPrefap, listParent, false);
                slot.Init(pair.value.Data);
                slot.gameObject.SetActive(true);
                slots.Add(slot);
            }
        }

        /// <summary>
        /// Drops a single slot, such as that of a used item, without a full rebuild; an unknown uid
        /// does nothing.
        /// </summary>
        public void RemoveSlot(int uid)
        {
            UIPiratesManageItemSlot slot = slots.Find(each => each.Data.schemadata.UID == uid);
            if (slot != null)
            {
                slots.Remove(slot);
                Destroy(slot.gameObject);
            }
        }
    }
}
