namespace Data
{
    /// <summary>
    /// A training slot; everything it has is its record (SchemaDataMatch.SchemaData).
    /// </summary>
    public class TrainingSlot : Data
    {
        protected internal override void SetSchema(object schema)
        {
        }
    }
}
