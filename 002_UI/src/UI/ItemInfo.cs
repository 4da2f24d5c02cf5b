/*
 * Fills an item card widget from a Data.Item and its metadata; each serialized widget is optional
 * and skipped when unassigned. Init stores the item and its owning card and derives the metadata,
 * then Refresh repaints everything from those fields. A null item blanks the sprites and the name,
 * and hides the coin, the enhance label and the weapon skill. The coin child is created once under
 * coinSpot and reused by later refreshes. Clicking opens a SimpleCardInfoPanel for the item, with
 * evolve, enhance and unequip buttons only when the owning card's source is Server.
 */
using UnityEngine;
using Schema;
using UI;
using UnityEngine.UI;

namespace UI
{
	public class ItemInfo : MonoBehaviour
    {
        /// <summary>
        /// These arrays are indexed directly by rank and by class or card type enum values, so each
        /// needs an entry for every value those can take.
        /// </summary>
        [SerializeField]
        Sprite[] rankSprites;
        [SerializeField]
        Sprite[] classTypeSprites;
        [SerializeField]
        Sprite[] charTypeSprites;

        [SerializeField]
        public Transform coinSpot;
        [SerializeField]
        Image itemImage;
        [SerializeField]
        Image typeImage;
        [SerializeField]
        UIImageText ehanceImageText;
        [SerializeField]
        Image gradeImage;
        [SerializeField]
        Text itemName;
        [SerializeField]
        UIImageText attackImgText;
        [SerializeField]
        UIImageText hpImgText;
        [SerializeField]
        UIImageText addAttackImgText;
        [SerializeField]
        UIImageText addHpImgText;
        [SerializeField]
        SkillInfo weaponSkillInfo;
        [SerializeField]
        Image itemMinusSpeedFieldImage;
        [SerializeField]
        Image itemPlusSpeedFieldImage;
        [SerializeField]
        Image itemMinusPushFieldImage;
        [SerializeField]
        Image itemPlusPushFieldImage;
        [SerializeField]
        Image itemMinusWeightFieldImage;
        [SerializeField]
        Image itemPlusWeightFieldImage;
        [SerializeField]
        Text explainText;

        /// <summary>
        /// Card wearing this item, if any; only OnClick reads it, to decide whether equipment
        /// action buttons are offered.
        /// </summary>
        Data.Card ownerPirate;
        
        Metadata.Card metadata;
        public Data.Item Data;

        /// <summary>
        /// Created on the first Refresh that has a coinSpot, then kept and re-initialised instead
        /// of recreated.
        /// </summary>
        UICoinItem uiItemCoin;
		
        // functions

        public void Init(Data.Item data, Data.Card ownerPirate = null)
		{
            this.ownerPirate = ownerPirate;
			this.Data = data;
            // metadata always follows the item passed here: a null item gives null metadata, which
            // the blanking branches in Refresh rely on.
            if (data == null)
            {
                metadata = null;
            }
            else
            {
                metadata = data.metadata;
            }
			Refresh();
		}

		public void Refresh()
		{
            if (coinSpot != null)
            {
                if (uiItemCoin == null)
                {
                    uiItemCoin = UIManager.Instance.Create<UICoinItem>(coinSpot);
                }

                if( Data == null )
                {
                    uiItemCoin.gameObject.SetActive(false);
                }
                else
                {
                    uiItemCoin.gameObject.SetActive(true);
                    uiItemCoin.Init(Data, true);
                }
            }

            if (itemImage != null)
            {
                if( metadata == null )
                {
                    // A placeholder sprite is assigned instead of null, so the slot shows no item
                    // without losing its sprite.
                    itemImage.sprite = ResourceManagerNew.Instance.UnvisibleEmptyImage;
                }
                else
                {
                    itemImage.sprite = metadata.GetWeaponSpriteAsset();
                }
            }

            if (typeImage != null)
            {
                if( metadata == null )
                {
                    typeImage.sprite = ResourceManagerNew.Instance.UnvisibleEmptyImage;
                }
                else
                {
                    // Weapons pick their icon by class value and every other item by card type
                    // value; both index classTypeSprites.
                    if (metadata.CharType == Enums.CardMeta.CardType.Weapon)
                    {
                        typeImage.sprite = classTypeSprites[(int)metadata.Class];
                    }
                    else
                    {
                        typeImage.sprite = classTypeSprites[(int)metadata.CharType];
                    }
                }
            }

            if (ehanceImageText != null)
            {
                // The enhance label shows only for a positive level: level 3 shows 3, level 0
                // hides it.
                if( Data == null || Data.GetLevel() <= 0 )
                {
                    ehanceImageText.gameObject.SetActive(false);
                }
                else
                {
                    ehanceImageText.gameObject.SetActive(true);
					ehanceImageText.SetNum(Data.GetLevel());
                }
            }

            if (gradeImage != null)
            {
                // A present item's own rank wins; the metadata rank is used only with no item, and
                // with neither the placeholder is shown.
                if( Data != null )
                {
                    gradeImage.sprite = rankSprites[Data.GetRank()];
                }
                else if( metadata == null )
                {
                    gradeImage.sprite = ResourceManagerNew.Instance.UnvisibleEmptyImage;
                }
                else
                {
                    if (Data == null)
                    {
                        gradeImage.sprite = rankSprites[metadata.Rank];
                    }
                    else
                    {
                        gradeImage.sprite = rankSprites[Data.GetRank()];
                    }
                }
            }
            if (itemName != null)
            {
                if (metadata == null)
                {
                    itemName.text = string.Empty;
                }
                else
                {
                    // The name is rebuilt from empty each time, with the level as a prefix when
                    // positive: level 2 gives "+2 " followed by the localized name.
                    itemName.text = string.Empty;
                    if (Data.GetLevel() > 0)
                    {
                        itemName.text += "+" + Data.GetLevel().ToString() + " ";
                    }

                    if (metadata.Name != null)
                    {
                        itemName.text += metadata.Name.GetText();
                    }
                }
            }

            // From here on these widgets read Data only when an item is present.
            if( attackImgText != null && Data != null )
            {
                // The int cast drops any fraction of the display value.
                attackImgText.SetNum((int)Data.GetDisplayAttack());
            }

            if (hpImgText != null && Data != null)
            {
                hpImgText.SetNum((int)Data.GetDisplayHP());
            }

            if (addAttackImgText != null && Data != null)
            {
                addAttackImgText.SetNum((int)Data.GetDisplayAddAttack());
            }

            if (addHpImgText != null && Data != null)
            {
                addHpImgText.SetNum((int)Data.GetDisplayAddHP());
            }
            if( weaponSkillInfo != null )
            {
                // Only weapons show a skill; for any other item, or no item, the skill widget is
                // hidden instead of cleared.
                if (Data != null && Data.metadata.CharType == Enums.CardMeta.CardType.Weapon)
                {
                    weaponSkillInfo.Init(Data.metadata.Skill, Enums.Skill.SkillSourceType.Weapon, false);
                }
                else
                {
                    weaponSkillInfo.gameObject.SetActive(false);
                }
            }
            if( Data != null )
            {
                // Each signed stat is split across two bars: a negative value fills only the minus
                // bar with its magnitude, a positive one only the plus bar. Speed -0.4 gives minus
                // 0.4 and plus 0, while 0.25 gives minus 0 and plus 0.25. The same local is reused
                // for push and weight.
                float speedValue = Data.GetDisplaySpeed();
                if (itemMinusSpeedFieldImage != null)
                {
                    itemMinusSpeedFieldImage.fillAmount = speedValue < 0 ? -speedValue : 0;
                }
                if (itemPlusSpeedFieldImage != null)
                {
                    itemPlusSpeedFieldImage.fillAmount = speedValue < 0 ? 0 : speedValue;
                }
                speedValue = Data.GetDisplayPush();
                if (itemMinusPushFieldImage != null)
                {
                    itemMinusPushFieldImage.fillAmount = speedValue < 0 ? -speedValue : 0;
                }
                if (itemPlusPushFieldImage != null)
                {
                    itemPlusPushFieldImage.fillAmount = speedValue < 0 ? 0 : speedValue;
                }
                speedValue = Data.GetDisplayWeight();
                if (itemMinusWeightFieldImage != null)
                {
                    itemMinusWeightFieldImage.fillAmount = speedValue < 0 ? -speedValue : 0;
                }
                if (itemPlusWeightFieldImage != null)
                {
                    itemPlusWeightFieldImage.fillAmount = speedValue < 0 ? 0 : speedValue;
                }
            }
            if (explainText != null)
            {
                explainText.text = Data == null ? string.Empty : Data.GetExplane();
            }
         
		}

        /// <summary>
        /// Does nothing for an empty slot; otherwise shows the centred info panel, without the
        /// extra buttons OnClick may add.
        /// </summary>
        public void ShowInfoPanel()
        {
            if (Data == null)
            {
                return;
            }

            SimpleCardInfoPanel ui = UIManager.Instance.Show<SimpleCardInfoPanel>();
            ui.Init(Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
        }

        public void OnClick()
        {
            if (Data == null)
            {
                return;
            }

            SimpleCardInfoPanel ui = UIManager.Instance.Show<SimpleCardInfoPanel>();
            ui.Init(Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);

            // The extra buttons appear only for items worn by a card whose source is Server; items
            // with no owner get the plain panel.
            if (ui != null && ownerPirate != null && ownerPirate.Source == Enums.CardMeta.Source.Server)
            {
                ui.ActivateItemEvolutionButton();
                ui.ActivateEnhanceButton();
                ui.ActivatePirateItemUnEquipButtin();
            }
        }
	}
}
