namespace Data
{
    /// <summary>
    /// Base of the client data built from a server record (SchemaDataMatch keeps the two together).
    /// </summary>
    public abstract class Data
    {
        public static Schema.Data.Character DuplicateSchema(Schema.Data.Character schema)
        {
            return (Schema.Data.Character)Engine.Framework.Packet.Model.DeepClone(schema);
        }

        /// <summary>
        /// Rebuilds this data from its record.
        /// </summary>
        protected internal abstract void SetSchema(object schema);
    }
}
