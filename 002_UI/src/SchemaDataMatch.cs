/// <summary>
/// A server record and the client data built from it. Refresh rebuilds the data after the record
/// changed.
/// </summary>
public class SchemaDataMatch<TSchema, TData> where TData : global::Data.Data, new()
{
    public TSchema SchemaData;
    public TData Data;

    public void Refresh()
    {
        Data.SetSchema(SchemaData);
    }
}
