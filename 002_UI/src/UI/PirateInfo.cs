/*
 * Fills a pirate card view from a Data.Card: coin, name, text, level and experience, three
 * equipped item slots, attack and health with equipment bonuses, stat bars and five skill slots.
 * Init takes a card or builds one from an id, then Refresh repaints; Refresh does nothing while no
 * card is set. Each refresh destroys the previous coin before creating a new one, so repeated
 * calls leave a single coin under coinParent. Equipped items go to ItemInfo together with this
 * card so those slots can offer owner actions.
 */
using UnityEngine;
using UnityEngine.UI;
using Metadata;
using Text = UnityEngine.UI.Text;

namespace UI
{
	public class PirateInfo : MonoBehaviour {
        [SerializeField]
        Sprite[] weaponTypeSprites;
        [SerializeField]
        Image weaponTypeImage;

        [SerializeField]
        Transform spinParent;
        [SerializeField]
        Transform coinParent;
        [SerializeField]
        Text nameText;
        [SerializeField]
        Text explainText;
        [SerializeField]
        UIImageText levelImageText;
        [SerializeField]
        Image expImage;
        [SerializeField]
        ItemInfo equipedWeaphon;
        [SerializeField]
        ItemInfo equipedArmor;
        [SerializeField]
        ItemInfo equipedAccessory;
        [SerializeField]
        UIImageText attackText;
        [SerializeField]
        UIImageText healthText;
        [SerializeField]
        UIImageText addedAttackText;
        [SerializeField]
        UIImageText addedHealthText;

        [SerializeField]
        Image speedFieldImage;
        [SerializeField]
        Image pushFieldImage;
        [SerializeField]
        Image weightFieldImage;

        [SerializeField]
        SkillInfo pirateSkill;
        [SerializeField]
        SkillInfo awakeSkill;
        [SerializeField]
        SkillInfo weaponSkill;
        [SerializeField]
        SkillInfo lifeSkill;
        [SerializeField]
        SkillInfo skillBookSkill;

        /// <summary>
        /// Last coin created by Refresh; Clear destroys its GameObject, and Refresh assigns a new
        /// one afterwards when coinParent is set.
        /// </summary>
        public UICoin2D coin = null;
        public Data.Card Data;

        public void Init(int id)
        {
            // Builds a card from the id with the fixed arguments 1 and 0, then follows the same
            // path as a supplied card.
            Data.Card card = global::Data.Card.GenerateDataWithSchemaData(id, 1, 0);
            Init(card);
        }

        public void Init(Data.Card data)
        {
            Data = data;

            Refresh();
        }

        public void Clear()
        {
            if (coin != null)
            {
                GameObject.Destroy(coin.gameObject);
            }
        }

        public void Refresh()
        {
            if (Data == null)
            {
                return;
            }

            Clear();

            if (weaponTypeImage != null)
            {
                // The class value is used as an array index, so weaponTypeSprites needs an entry
                // per class value.
                weaponTypeImage.sprite = weaponTypeSprites[(int)Data.metadata.Class];
            }
            if( coinParent != null )
            {
                coin = UIManager.Instance.Create<UICoin2D>(coinParent);

                coin.Init(Data, true);
            }
            if (nameText != null)
            {
                nameText.text = Data.GetName();
            }
            if (explainText != null)
            {
                if( Data.metadata != null )
                {
                    // When metadata is present, the group text goes directly before the
                    // explanation, with no separator added here.
                    explainText.text = Data.metadata.GetGroupsText() + Data.GetExplane();
                }
                else
                {
                    explainText.text = Data.GetExplane();
                }
            }
            if( levelImageText != null )
            {
                levelImageText.SetNum(Data.Level);
            }
            if( expImage != null )
            {
                expImage.fillAmount = Data.GetExpRate();
            }

            if( equipedWeaphon != null )
            {
                equipedWeaphon.Init(Data.Weaphon, Data);
            }
            if (equipedArmor != null)
            {
                equipedArmor.Init(Data.Armor, Data);
            }
            if (equipedAccessory != null)
            {
                equipedAccessory.Init(Data.Accessory, Data);
            }
       
            if( attackText != null )
            {
                attackText.SetNum((int)Data.GetDisplayAttack());
            }
            if( healthText != null )
            {
                healthText.SetNum((int)Data.GetDisplayHP());
            }
            if( addedAttackText != null )
            {
                // The bonus label is tinted by sign and hidden when zero. Colour components are
                // 0–255 values divided by 255 to fit Unity's 0–1 range, so 101/255 is about 0.40.
                // SetNum still runs when the label is hidden, leaving it at 0.
                if (Data.GetDisplayEquipAttack() <  0)
                {
					addedAttackText.FontColor = new Color(255.0f/255.0f, 101.0f/255.0f, 0, 255.0f/255.0f);
                    addedAttackText.gameObject.SetActive(true);
                }
                else if (Data.GetDisplayEquipAttack() > 0)
                {
					addedAttackText.FontColor = new Color(188.0f/255.0f, 255.0f/255.0f, 0, 255.0f/255.0f);
                    addedAttackText.gameObject.SetActive(true);
                }
                else
                {
                    addedAttackText.gameObject.SetActive(false);
                }
                addedAttackText.SetNum((int)Data.GetDisplayEquipAttack());
            }
            if( addedHealthText != null )
            {
                if (Data.GetDisplayEquipHP() < 0)
                {
					addedHealthText.FontColor = new Color(255.0f/255.0f, 101.0f/255.0f, 0, 255.0f/255.0f);
                    addedHealthText.gameObject.SetActive(true);
                }
                else if (Data.GetDisplayEquipHP() > 0)
                {
					addedHealthText.FontColor = new Color(188.0f/255.0f, 255.0f/255.0f, 0, 255.0f/255.0f);
                    addedHealthText.gameObject.SetActive(true);
                }
                else
                {
				addedHealthText.gameObject.SetActive(false);
                }
                addedHealthText.SetNum((int)Data.GetDisplayEquipHP());
            }

            // These bars take the raw value, and Image.fillAmount clamps it to 0–1, so a negative
            // value shows an empty bar.
            if( speedFieldImage != null )
            {
                speedFieldImage.fillAmount = Data.GetDisplaySpeed();
            }
            if( pushFieldImage != null )
            {
                pushFieldImage.fillAmount = Data.GetDisplayPush();
            }
            if ( weightFieldImage != null )
            {
                weightFieldImage.fillAmount = Data.GetDisplayWeight();
            }
            if( pirateSkill != null )
            {
                // The last argument is true only when a character skill exists and the rank grade
                // is below 3: grade 2 with a skill passes true, grade 3 passes false.
                pirateSkill.Init(Data.GetCharacterSkill(), Enums.Skill.SkillSourceType.Character, (Data.GetCharacterSkill() != null && Data.Rank.Grade < 3) );
            }
            if( awakeSkill != null )
            {
                Metadata.Skill awakeSkillFromData = Data.GetAwakeSkill();
                // The flag is true when the card has no awake skill; the five awake entries from
                // metadata are added in order after Init.
                awakeSkill.Init(awakeSkillFromData, Enums.Skill.SkillSourceType.Awake, awakeSkillFromData == null);
                awakeSkill.AddAwakeMeta(Data.metadata.A_Skill0);
                awakeSkill.AddAwakeMeta(Data.metadata.A_Skill1);
                awakeSkill.AddAwakeMeta(Data.metadata.A_Skill2);
                awakeSkill.AddAwakeMeta(Data.metadata.A_Skill3);
                awakeSkill.AddAwakeMeta(Data.metadata.A_Skill4);
            }
            if( weaponSkill != null )
            {
                weaponSkill.Init(Data.GetWeaponSkill(), Enums.Skill.SkillSourceType.Weapon, false);
            }
            if( lifeSkill != null )
            {
                // The life slot is always initialised with no skill.
                lifeSkill.Init(null, Enums.Skill.SkillSourceType.Life, false);
            }
            if( skillBookSkill != null )
            {
                skillBookSkill.Init(Data.GetBookSkillMetadata(), Enums.Skill.SkillSourceType.SkillBook, false);
            }
        }
	}
}
