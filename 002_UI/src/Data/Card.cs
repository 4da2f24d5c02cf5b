using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// A pirate: its table row, its server record, and the level, rank, equipment and stats they
    /// give. The stats grow 10% a level and 20% a rank step above the row's own rank, and add
    /// what the equipped items give.
    /// </summary>
    public class Card : Data
    {
        public class CardRank
        {
            public int Grade;
        }

        public Metadata.Card metadata;
        public Schema.Data.Character schemadata;
        public Enums.CardMeta.Source Source;

        public int Level;
        public int TrainExp;
        public CardRank Rank = new CardRank();

        public Item Weaphon;
        public Item Armor;
        public Item Accessory;
        public Item Book;
        public List<Metadata.Skill> SetSkillMetas = new List<Metadata.Skill>();

        public float Attack;
        public float Hp;
        public float Speed;
        public float Push;
        public float Weight;
        public float Size;
        public float LandingImpactRange;
        public float LandingImpactToHight;
        public float LandingImpactToSame;
        public float LandingImpactToLow;

        /// <summary>
        /// A card made on the client, e.g. to show a reward: rankPlus steps above the row's rank.
        /// </summary>
        public static Card GenerateDataWithSchemaData(int id, int lv, int rankPlus)
        {
            var card = new Card();
            card.Init(new Schema.Data.Character { Id = id, Exp = GetMinExpByLevel(lv), Rank = rankPlus }, null);
            return card;
        }

        //레벨 n에 필요한 경험치: 50 * n * (n - 1), 레벨 2는 100, 3은 300.
        public static int GetMinExpByLevel(int level)
        {
            return 50 * level * (level - 1);
        }

        public static int GetLevelByExp(int exp)
        {
            int level = 1;
            while (GetMinExpByLevel(level + 1) <= exp)
                level++;
            return level;
        }

        /// <summary>
        /// How far exp is through its level, 0 to 1.
        /// </summary>
        public static float GetExpRate(float exp)
        {
            int level = GetLevelByExp((int)exp);
            int min = GetMinExpByLevel(level);
            return (exp - min) / (GetMinExpByLevel(level + 1) - min);
        }

        /// <summary>
        /// metadata is the row to show instead of the one the record's id names (null for that one).
        /// </summary>
        public void Init(Schema.Data.Character schemadata, Metadata.Card metadata = null)
        {
            this.schemadata = schemadata;
            this.metadata = metadata ?? TableDataManager.GetMetadata<Metadata.Card>(schemadata.Id);
            Source = schemadata.UID != 0 ? Enums.CardMeta.Source.Server : Enums.CardMeta.Source.Client;
            Refresh(TrainExp);
        }

        protected internal override void SetSchema(object schema)
        {
            Init((Schema.Data.Character)schema, null);
        }

        public void Refresh()
        {
            Refresh(TrainExp);
        }

        /// <summary>
        /// Recomputes everything from the record; trainExp is the experience a training slot holds
        /// for the card and not yet in the record.
        /// </summary>
        public void Refresh(int trainExp)
        {
            TrainExp = trainExp;
            Level = GetLevelByExp(schemadata.Exp);
            Rank.Grade = (metadata == null ? 0 : metadata.Rank) + schemadata.Rank;
            Weaphon = Equip(schemadata.Weapon, schemadata.WeaponLv, schemadata.WeaponRank);
            Armor = Equip(schemadata.Armor, schemadata.ArmorLv, schemadata.ArmorRank);
            Accessory = Equip(schemadata.Accessory, schemadata.AccLv, -1);
            if (metadata == null)
                return;

            float growth = 1f + 0.1f * (Level - 1) + 0.2f * schemadata.Rank;
            Attack = metadata.Attack * growth + GetDisplayEquipAttack();
            Hp = metadata.Hp * growth + GetDisplayEquipHP();
            Speed = metadata.Speed;
            Push = metadata.Push;
            Weight = metadata.Weight;
            foreach (Item item in new[] { Weaphon, Armor, Accessory })
            {
                if (item == null || item.metadata == null)
                    continue;
                Speed += item.metadata.Speed;
                Push += item.metadata.Push;
                Weight += item.metadata.Weight;
            }
            Size = metadata.Size;
            LandingImpactRange = metadata.LandingImpactRange;
            LandingImpactToHight = metadata.LandingImpactToHight;
            LandingImpactToSame = metadata.LandingImpactToSame;
            LandingImpactToLow = metadata.LandingImpactToLow;
        }

        Item Equip(int id, int level, int rank)
        {
            if (id == 0)
                return null;
            return Item.GenerateDataWithSchemaData(id, level, rank, this);
        }

        public string GetName()
        {
            return metadata == null || metadata.Name == null ? string.Empty : metadata.Name.GetText();
        }

        public string GetExplane()
        {
            return metadata == null || metadata.Explain == null ? string.Empty : metadata.Explain.GetText();
        }

        public float GetExpRate()
        {
            return GetExpRate(schemadata.Exp);
        }

        public float GetDisplayAttack()
        {
            return Attack;
        }

        public float GetDisplayHP()
        {
            return Hp;
        }

        public float GetDisplayEquipAttack()
        {
            float value = 0;
            foreach (Item item in new[] { Weaphon, Armor, Accessory })
            {
                if (item != null)
                    value += item.GetDisplayAttack() + item.GetDisplayAddAttack();
            }
            return value;
        }

        public float GetDisplayEquipHP()
        {
            float value = 0;
            foreach (Item item in new[] { Weaphon, Armor, Accessory })
            {
                if (item != null)
                    value += item.GetDisplayHP() + item.GetDisplayAddHP();
            }
            return value;
        }

        /// <summary>
        /// Speed, push and weight as a share of the largest a pirate can have (Config.PirateStatus).
        /// </summary>
        public float GetDisplaySpeed()
        {
            return Speed / Config.PirateStatus.MaxSpeed;
        }

        public float GetDisplayPush()
        {
            return Push / Config.PirateStatus.MaxPush;
        }

        public float GetDisplayWeight()
        {
            return Weight / Config.PirateStatus.MaxWeight;
        }

        public Metadata.Skill GetCharacterSkill()
        {
            return metadata.Skill;
        }

        /// <summary>
        /// The skill of the card's awakening step (A_Skill0 for the first), null before any.
        /// </summary>
        public Metadata.Skill GetAwakeSkill()
        {
            switch (schemadata.Awake)
            {
                case 1: return metadata.A_Skill0;
                case 2: return metadata.A_Skill1;
                case 3: return metadata.A_Skill2;
                case 4: return metadata.A_Skill3;
                case 5: return metadata.A_Skill4;
            }
            return null;
        }

        public Metadata.Skill GetWeaponSkill()
        {
            return Weaphon == null ? null : Weaphon.metadata.Skill;
        }

        public Metadata.Skill GetBookSkillMetadata()
        {
            return Book == null ? null : Book.metadata.Skill;
        }

        public Metadata.Card GetWeaphonMetadata()
        {
            return Weaphon == null ? null : Weaphon.metadata;
        }

        public Metadata.Card GetArmorMetadata()
        {
            return Armor == null ? null : Armor.metadata;
        }

        public Metadata.Card GetAccessoryMetadata()
        {
            return Accessory == null ? null : Accessory.metadata;
        }

        public Metadata.Card GetBookMetadata()
        {
            return Book == null ? null : Book.metadata;
        }

        /// <summary>
        /// The equipped weapon's skeleton, else the card's own weapon.
        /// </summary>
        public Spine.Unity.SkeletonDataAsset GetWeponSkeletonDataAsset()
        {
            if (Weaphon != null && Weaphon.metadata != null && Weaphon.metadata.WeaponSkeletonData != null)
                return Weaphon.metadata.WeaponSkeletonData;
            return metadata.WeaponSkeletonData;
        }
    }
}
