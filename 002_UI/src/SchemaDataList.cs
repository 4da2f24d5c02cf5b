/// <summary>
/// Server records by key, each with the client data built from it, kept in insertion order in
/// List as well.
/// </summary>
public class SchemaDataList<TKey, TSchema, TData> : Util.Dictionary<TKey, SchemaDataMatch<TSchema, TData>>
    where TKey : new()
    where TData : global::Data.Data, new()
{
    /// <summary>
    /// Builds the data for the record; a record under the same key is replaced.
    /// </summary>
    public SchemaDataMatch<TSchema, TData> Add(TKey key, TSchema schema)
    {
        var match = new SchemaDataMatch<TSchema, TData>();
        match.SchemaData = schema;
        match.Data = new TData();
        match.Refresh();

        Remove(key);
        Add(key, match);
        return match;
    }
}
