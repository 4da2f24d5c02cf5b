using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// A pirate's or an item's card: its coin, name and explanation. Init turns every action
    /// button off; the panel that opens it turns on the ones that apply. With CloseTypeEnum.All the
    /// player closes it, with Nothing the opener does, and Escape goes to the panel beside it.
    /// </summary>
    [UIManager.UIAtt("SimpleCardInfoPanel")]
    public class SimpleCardInfoPanel : UI
    {
        public enum CloseTypeEnum
        {
            All,
            Nothing,
        }

        public enum PosType
        {
            Center,
            Top,
            Right,
        }

        [SerializeField] Transform body;
        [SerializeField] Transform centerPos;
        [SerializeField] Transform topPos;
        [SerializeField] Transform rightPos;
        [SerializeField] Transform coinPivot;
        [SerializeField] Text nameText;
        [SerializeField] Text explainText;
        [SerializeField] GameObject closeButton;

        [SerializeField] GameObject equipButton;
        [SerializeField] GameObject unEquipButton;
        [SerializeField] GameObject itemEvolutionButton;
        [SerializeField] GameObject enhanceButton;
        [SerializeField] GameObject assembleButton;
        [SerializeField] GameObject sellButton;
        [SerializeField] GameObject userItemUseButton;

        CloseTypeEnum closeType;
        MonoBehaviour coin;
        Data.Item item;
        Data.Card equipTarget;

        public override bool IsStackable()
        {
            return closeType == CloseTypeEnum.All;
        }

        public override void OnClickEscape()
        {
            OnClickClose();
        }

        public static void Close()
        {
            UIManager.Instance.Hide<SimpleCardInfoPanel>();
        }

        public void Init(Data.Card card, CloseTypeEnum closeType, PosType posType)
        {
            Open(card.GetName(), card.GetExplane(), closeType, posType);
            UICoin2D coin2D = UIManager.Instance.Create<UICoin2D>(coinPivot);
            coin2D.Init(card, true);
            coin = coin2D;
        }

        public void Init(Data.Item item, CloseTypeEnum closeType, PosType posType)
        {
            Open(item.GetName(), item.GetExplane(), closeType, posType);
            this.item = item;
            UICoinItem coinItem = UIManager.Instance.Create<UICoinItem>(coinPivot);
            coinItem.Init(item, true);
            coin = coinItem;
        }

        /// <summary>
        /// A pirate the player does not own, shown as a level 1 card built from its table row.
        /// </summary>
        public void InitClientPirate(Metadata.Card metadata, CloseTypeEnum closeType, PosType posType)
        {
            Init(Data.Card.GenerateDataWithSchemaData(metadata.Id, 1, 0), closeType, posType);
        }

        public void InitClientPirate(Data.Card card, CloseTypeEnum closeType, PosType posType)
        {
            Init(card, closeType, posType);
        }

        void Open(string name, string explain, CloseTypeEnum closeType, PosType posType)
        {
            this.closeType = closeType;
            item = null;
            equipTarget = null;
            if (coin != null)
                Destroy(coin.gameObject);

            nameText.text = name;
            explainText.text = explain;
            closeButton.SetActive(closeType == CloseTypeEnum.All);

            foreach (GameObject button in new[] { equipButton, unEquipButton, itemEvolutionButton, enhanceButton, assembleButton, sellButton, userItemUseButton })
                button.SetActive(false);

            Transform pos = posType == PosType.Top ? topPos : posType == PosType.Right ? rightPos : centerPos;
            body.position = pos.position;
        }

        public void ActivatePirateItemEquipButton(Data.Card pirate)
        {
            equipTarget = pirate;
            equipButton.SetActive(true);
        }

        public void ActivatePirateItemUnEquipButtin()
        {
            unEquipButton.SetActive(true);
        }

        public void ActivateItemEvolutionButton()
        {
            itemEvolutionButton.SetActive(true);
        }

        public void ActivateEnhanceButton()
        {
            enhanceButton.SetActive(true);
        }

        public void ActivateAssembleButton()
        {
            assembleButton.SetActive(true);
        }

        public void ActivateSellButton()
        {
            sellButton.SetActive(true);
        }

        public void ActivateUserItemUseButton()
        {
            userItemUseButton.SetActive(true);
        }

        /// <summary>
        /// Puts the shown item on the pirate given to ActivatePirateItemEquipButton; the reply
        /// reaches PirateItemEquipPanel_New.OnReciveMsg.
        /// </summary>
        public void OnClickEquip()
        {
            if (item == null || equipTarget == null)
                return;

            SendEquip(equipTarget, item);
        }

        /// <summary>
        /// Opens the rank upgrade of the shown item; HaveMaterial refuses with a popup when the rank
        /// cannot go up or no copy of the item is owned.
        /// </summary>
        public void OnClickItemEvolution()
        {
            if (item == null || !ItemEvolutionPanel.HaveMaterial(item))
                return;

            Data.Item evolved = item;
            Close();
            UIManager.Instance.Show<ItemEvolutionPanel>().Init(evolved, ItemEvolutionPanel.GetMaterialList(evolved));
        }

        public void OnClickUserItemUse()
        {
            if (item == null)
                return;

            Data.Item used = item;
            Close();
            // the item goes to the pirate the crew panel shows
            var crew = UIManager.Instance.Get<PiratesManage.PiratesManagePanel>();
            crew.ChangeState(typeof(PiratesManage.PirateItemUseState), crew.leftCurrentCharacterInfoTap.data);
            ((PiratesManage.PirateItemUseState)crew.CurState).curItemData = used;
        }

        public void OnClickClose()
        {
            if (closeType == CloseTypeEnum.All)
                Close();
        }

        /// <summary>
        /// The equip request of the item's part, naming the pirate and the item.
        /// </summary>
        internal static void SendEquip(Data.Card pirate, Data.Item item)
        {
            int pirateUid = pirate.schemadata.UID;
            int itemUid = item.schemadata.UID;
            switch (item.metadata.CharType)
            {
                case Enums.CardMeta.CardType.Weapon:
                    Galrolio.Network.Write(new Message.Module.Port.EquipWeapon { CharacterUID = pirateUid, ItemUID = itemUid });
                    break;
                case Enums.CardMeta.CardType.Armor:
                    Galrolio.Network.Write(new Message.Module.Port.EquipArmor { CharacterUID = pirateUid, ItemUID = itemUid });
                    break;
                case Enums.CardMeta.CardType.Accessory:
                    Galrolio.Network.Write(new Message.Module.Port.EquipAccessory { CharacterUID = pirateUid, ItemUID = itemUid });
                    break;
            }
        }
    }
}
