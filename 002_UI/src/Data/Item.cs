namespace Data
{
    /// <summary>
    /// An item card: weapon, armor, accessory, skin, piece... Its level is the enhancement (0 for
    /// none), which adds 10% of the base attack and HP a level.
    /// </summary>
    public class Item : Data
    {
        public Metadata.Card metadata;
        public Schema.Data.Character schemadata;
        /// <summary>
        /// The pirate wearing the item, null for one in the inventory.
        /// </summary>
        public Card OwnerData;
        /// <summary>
        /// The row of a piece (CardType.Piece), null for a whole item.
        /// </summary>
        public Metadata.Card pieceMetadata;

        int level;
        int rank;

        /// <summary>
        /// An item made on the client; a level or rank of -1 takes none and the row's rank.
        /// </summary>
        public static Item GenerateDataWithSchemaData(int id, int level, int rank, Card owner = null)
        {
            var item = new Item();
            item.Init(new Schema.Data.Character { Id = id, Exp = System.Math.Max(level, 0), Rank = System.Math.Max(rank, 0) }, owner);
            return item;
        }

        /// <summary>
        /// The record holds the enhancement level in Exp and the rank in Rank (0 for the row's own).
        /// </summary>
        public void Init(Schema.Data.Character schemadata, Card owner = null)
        {
            this.schemadata = schemadata;
            OwnerData = owner;
            metadata = TableDataManager.GetMetadata<Metadata.Card>(schemadata.Id);
            pieceMetadata = metadata != null && metadata.CharType == Enums.CardMeta.CardType.Piece ? metadata : null;
            level = schemadata.Exp;
            rank = schemadata.Rank > 0 || metadata == null ? schemadata.Rank : metadata.Rank;
        }

        protected internal override void SetSchema(object schema)
        {
            Init((Schema.Data.Character)schema, null);
        }

        public int GetLevel()
        {
            return level;
        }

        public int GetRank()
        {
            return rank;
        }

        public void SetRank(int rank)
        {
            this.rank = rank;
            schemadata.Rank = rank;
        }

        public string GetName()
        {
            return metadata == null || metadata.Name == null ? string.Empty : metadata.Name.GetText();
        }

        public string GetExplane()
        {
            return metadata == null || metadata.Explain == null ? string.Empty : metadata.Explain.GetText();
        }

        /// <summary>
        /// The row's attack and HP, raised by the percent the EquipEvolution row of the item's rank
        /// names.
        /// </summary>
        public float GetDisplayAttack()
        {
            Metadata.EquipEvolution rankMeta = TableDataManager.GetMetadata<Metadata.EquipEvolution>(rank);
            return metadata.Attack * (1f + (rankMeta == null ? 0 : rankMeta.Attack) * 0.01f);
        }

        public float GetDisplayHP()
        {
            Metadata.EquipEvolution rankMeta = TableDataManager.GetMetadata<Metadata.EquipEvolution>(rank);
            return metadata.Hp * (1f + (rankMeta == null ? 0 : rankMeta.Hp) * 0.01f);
        }

        public float GetDisplayAddAttack()
        {
            return metadata.Attack * 0.1f * level;
        }

        public float GetDisplayAddHP()
        {
            return metadata.Hp * 0.1f * level;
        }

        /// <summary>
        /// Speed, push and weight as a signed share of the most an item gives (Config.ItemStatus).
        /// </summary>
        public float GetDisplaySpeed()
        {
            return metadata.Speed / Config.ItemStatus.MaxSpeed;
        }

        public float GetDisplayPush()
        {
            return metadata.Push / Config.ItemStatus.MaxPush;
        }

        public float GetDisplayWeight()
        {
            return metadata.Weight / Config.ItemStatus.MaxWeight;
        }
    }
}
