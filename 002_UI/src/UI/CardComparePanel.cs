/*
 * Shows the item a pirate currently has in one equipment part beside a newly chosen item for the
 * same part, and equips the chosen one through SimpleCardInfoPanel.SendEquip. Init must run first;
 * until it does, OnClickEquip returns without sending anything.
 */
using UnityEngine;

namespace UI
{
    /// <summary>
    /// The item a pirate wears in a part next to the one picked for that part; equip swaps them.
    /// </summary>
    [UIManager.UIAtt("CardComparePanel")]
    public class CardComparePanel : UI
    {
        [SerializeField] ItemInfo equipedInfo;
        [SerializeField] ItemInfo selectedInfo;

        Data.Card pirate;
        Data.Item item;

        public override bool IsStackable()
        {
            return true;
        }

        public void Init(Data.Card pirate, Data.Item item)
        {
            this.pirate = pirate;
            this.item = item;

            Data.Item equiped = null;
            // An item whose CharType is not weapon, armor or accessory leaves equiped null, so the
            // left side is initialised with no item.
            switch (item.metadata.CharType)
            {
                case Enums.CardMeta.CardType.Weapon:
                    equiped = pirate.Weaphon;
                    break;
                case Enums.CardMeta.CardType.Armor:
                    equiped = pirate.Armor;
                    break;
                case Enums.CardMeta.CardType.Accessory:
                    equiped = pirate.Accessory;
                    break;
            }
            equipedInfo.Init(equiped, pirate);
            selectedInfo.Init(item);
        }

        public void OnClickEquip()
        {
            if (pirate == null || item == null)
                return;

            // Equipping is delegated to SimpleCardInfoPanel.SendEquip; this panel itself stays
            // open.
            SimpleCardInfoPanel.SendEquip(pirate, item);
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<CardComparePanel>();
        }
    }
}
