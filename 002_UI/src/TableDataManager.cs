/*
 * Builds an in-memory table for every concrete Metadata.Metadata subclass by reflection, through
 * the shared tables dictionary. Load finds the row types and has LoadTable parse each XML asset
 * into row objects, using ReadRow for the plain columns. LinkRow then fills the fields that point
 * at rows of other tables, and PostLoad runs on every row. Load must run before any lookup; until
 * then GetMetadata returns null and GetMetadatas returns an empty list. Each table keeps Rows and
 * Nodes index-aligned, so the later passes can pair every row with the element it was read from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using UnityEngine;

/// <summary>
/// The game's tables. Each Metadata.Metadata row class reads the XML file of its own name from
/// data_tables.unity3d: one child element of the root per row, one attribute per column.
/// </summary>
public static class TableDataManager
{
    /// <summary>
    /// LoadTable fills all three collections together, so Rows[i] was read from Nodes[i]; LinkRow
    /// and PostLoad depend on that pairing.
    /// </summary>
    class Table
    {
        public readonly ArrayList Rows = new ArrayList();
        /// <summary>
        /// Keys are the boxed value of the row's Key-marked field. A later row with the same key
        /// replaces the earlier one here, but both stay in Rows.
        /// </summary>
        public readonly Dictionary<object, Metadata.Metadata> ByKey = new Dictionary<object, Metadata.Metadata>();
        public readonly List<XmlElement> Nodes = new List<XmlElement>();
    }

    const string Bundle = "data_tables.unity3d";

    /// <summary>
    /// Load replaces this whole dictionary, so callers still holding rows from an earlier Load keep
    /// those old objects.
    /// </summary>
    static Dictionary<Type, Table> tables = new Dictionary<Type, Table>();

    /// <summary>
    /// Reads every table, Text first since other rows look their texts up while loading. Rows
    /// that point at rows of other tables are linked once all are read; PostLoad runs last.
    /// </summary>
    public static void Load()
    {
        // Starting from a new dictionary means a second Load rereads every asset instead of
        // merging with the old tables.
        tables = new Dictionary<Type, Table>();
        var rowTypes = new List<Type>();
        foreach (Type type in typeof(Metadata.Metadata).Assembly.GetTypes())
        {
            if (type.IsSubclassOf(typeof(Metadata.Metadata)) && !type.IsAbstract)
                rowTypes.Add(type);
        }
        // Removing before inserting keeps Text from being listed twice.
        rowTypes.Remove(typeof(Metadata.Text));
        rowTypes.Insert(0, typeof(Metadata.Text));

        foreach (Type type in rowTypes)
            tables[type] = LoadTable(type);

        foreach (var pair in tables)
        {
            for (int i = 0; i < pair.Value.Rows.Count; i++)
                LinkRow((Metadata.Metadata)pair.Value.Rows[i], pair.Value.Nodes[i]);
        }
        // PostLoad gets the same attribute collection that CustomLoad saw. Because it runs in its
        // own pass, every row's references are already linked when it is called.
        foreach (var pair in tables)
        {
            for (int i = 0; i < pair.Value.Rows.Count; i++)
                ((Metadata.Metadata)pair.Value.Rows[i]).PostLoad(pair.Value.Nodes[i].Attributes);
        }

        // Makes a persistent Config object if none exists. It loads the settings only while IP is
        // empty, so a later Load keeps settings already read.
        if (Config.Instance == null)
        {
            var go = new GameObject("Config");
            UnityEngine.Object.DontDestroyOnLoad(go);
            go.AddComponent<Config>();
        }
        if (string.IsNullOrEmpty(Config.Instance.IP))
            Config.Instance.Load();
    }

    /// <summary>
    /// The int is boxed as Int32, so it only matches tables whose key field is an int.
    /// </summary>
    public static T GetMetadata<T>(int id) where T : Metadata.Metadata
    {
        return Find<T>(id);
    }

    public static T GetMetadata<T>(Metadata.Text.Key key) where T : Metadata.Metadata
    {
        return Find<T>(key);
    }

    /// <summary>
    /// The rows in file order; an empty list for a table that is not loaded.
    /// </summary>
    public static ArrayList GetMetadatas<T>() where T : Metadata.Metadata
    {
        // Returns the table's own list, not a copy, so a caller's changes show up in later calls.
        Table table;
        if (tables.TryGetValue(typeof(T), out table))
            return table.Rows;
        return new ArrayList();
    }

    /// <summary>
    /// Keys are compared as boxed objects, so the key's type must match the key field's type
    /// exactly. A boxed int 5 does not equal a boxed long 5 or an enum value. A missing table or an
    /// unknown key both give null.
    /// </summary>
    static T Find<T>(object key) where T : Metadata.Metadata
    {
        Table table;
        Metadata.Metadata row;
        if (tables.TryGetValue(typeof(T), out table) && table.ByKey.TryGetValue(key, out row))
            return (T)row;
        return null;
    }

    static Table LoadTable(Type type)
    {
        var table = new Table();
        // A missing asset gives an empty table rather than an error, so every lookup on it returns
        // null.
        var text = ResourceManagerNew.Instance.Load(Bundle, type.Name) as TextAsset;
        if (text == null)
            return table;

        var doc = new XmlDocument();
        doc.Load(new System.IO.MemoryStream(text.bytes));
        // If several fields carry the Key attribute, the last one reflection returns wins. With
        // none, ByKey stays empty and the rows are reachable only through GetMetadatas.
        FieldInfo keyField = null;
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            if (field.IsDefined(typeof(Metadata.Metadata.Key), true))
                keyField = field;
        }

        // Children that are not elements, such as comments or text, are skipped, so a row is only
        // ever made from an element.
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            var element = node as XmlElement;
            if (element == null)
                continue;
            var row = (Metadata.Metadata)Activator.CreateInstance(type);
            ReadRow(row, element);
            // CustomLoad runs after ReadRow, so it sees the plain columns already set, while
            // reference fields are still unlinked.
            row.CustomLoad(element.Attributes);
            table.Rows.Add(row);
            table.Nodes.Add(element);
            if (keyField != null)
                table.ByKey[keyField.GetValue(row)] = row;
        }
        return table;
    }

    static void ReadRow(Metadata.Metadata row, XmlElement node)
    {
        foreach (FieldInfo field in row.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            // A field with any BaseAttribute is filled only by its attributes' AttributeBehavior;
            // the default conversion below never touches it.
            var behaviors = (Metadata.Metadata.BaseAttribute[])field.GetCustomAttributes(typeof(Metadata.Metadata.BaseAttribute), true);
            if (behaviors.Length > 0)
            {
                foreach (var behavior in behaviors)
                    behavior.AttributeBehavior(row, node, field);
                continue;
            }
            // A missing column leaves the field at its default. Reference fields are left for
            // LinkRow, which runs after every table is read.
            if (!node.HasAttribute(field.Name) || IsReference(field.FieldType))
                continue;
            Type type = field.FieldType;
            // Fields of other types, such as lists, structs or non-row classes, are not read from
            // the XML here.
            if (type == typeof(string) || type.IsPrimitive || type.IsEnum || type == typeof(DateTime))
                field.SetValue(row, Metadata.Metadata.ConvertValue(node.GetAttribute(field.Name), type));
        }
    }

    /// <summary>
    /// A field holding a row of another table takes the row whose key is in its column.
    /// </summary>
    static void LinkRow(Metadata.Metadata row, XmlElement node)
    {
        foreach (FieldInfo field in row.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            Table table;
            int id;
            // A reference field already set, for instance by CustomLoad or an attribute behavior,
            // is left as it is.
            if (!IsReference(field.FieldType) || !node.HasAttribute(field.Name) || field.GetValue(row) != null)
                continue;
            // The column must parse as an int, and the field's exact type must have a table. For
            // example, a column of "17" links the row keyed 17. An unknown id, a non-numeric
            // value, or a field typed as an abstract row class leaves the field null.
            if (!int.TryParse(node.GetAttribute(field.Name), out id) || !tables.TryGetValue(field.FieldType, out table))
                continue;
            Metadata.Metadata target;
            if (table.ByKey.TryGetValue(id, out target))
                field.SetValue(row, target);
        }
    }

    /// <summary>
    /// IsSubclassOf is false for Metadata.Metadata itself, so a field of exactly that type is
    /// neither linked nor read as a column.
    /// </summary>
    static bool IsReference(Type type)
    {
        return type.IsSubclassOf(typeof(Metadata.Metadata));
    }
}
