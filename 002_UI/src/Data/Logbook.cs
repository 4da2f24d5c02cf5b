namespace Data
{
    /// <summary>
    /// A logbook (a stage book the player opened): its record and its table row.
    /// </summary>
    public class Logbook : Data
    {
        public global::SchemaData.Logbook Schemadata;
        public Metadata.Logbook Metadata;

        public static Logbook GenerateDataWithSchemaData(int id)
        {
            var logbook = new Logbook();
            logbook.SetSchema(new global::SchemaData.Logbook { Id = id });
            return logbook;
        }

        protected internal override void SetSchema(object schema)
        {
            Schemadata = (global::SchemaData.Logbook)schema;
            Metadata = TableDataManager.GetMetadata<global::Metadata.Logbook>(Schemadata.Id);
        }
    }
}
