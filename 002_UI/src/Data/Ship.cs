namespace Data
{
    /// <summary>
    /// The player's ship: its record (table id and cannon levels) and its table row.
    /// </summary>
    public class Ship : Data
    {
        public global::SchemaData.Ship SchemaData;
        public Metadata.Ship Metadata;

        /// <summary>
        /// A ship of the given table id with every cannon level at 1.
        /// </summary>
        public static Ship GenerateDataWithSchemaData(int id)
        {
            var ship = new Ship();
            ship.SchemaData = new global::SchemaData.Ship { Id = id, PowerLevel = 1, AccuracyLevel = 1, ImpactLevel = 1 };
            ship.Refresh(0);
            return ship;
        }

        protected internal override void SetSchema(object schema)
        {
            SchemaData = (global::SchemaData.Ship)schema;
            Refresh(0);
        }

        public void SetPower(int level)
        {
            SchemaData.PowerLevel = level;
        }

        public void SetAccuracy(int level)
        {
            SchemaData.AccuracyLevel = level;
        }

        /// <summary>
        /// Takes the row of the record's table id; an impact level above 0 replaces the record's.
        /// </summary>
        public void Refresh(int impactLevel)
        {
            if (impactLevel > 0)
                SchemaData.ImpactLevel = impactLevel;
            Metadata = TableDataManager.GetMetadata<global::Metadata.Ship>(SchemaData.Id);
        }
    }
}
