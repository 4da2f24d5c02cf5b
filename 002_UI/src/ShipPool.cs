using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pool of the objects placed on ships: map objects (the prefab named after the object's class)
/// and decorations (an object carrying DecoObject; the decoration's own prefab goes under it).
/// Freed objects wait inactive under the pool, which lives across scenes.
/// </summary>
public class ShipPool : PersistentSingleton<ShipPool>
{
    const string Bundle = "ship_prefab.unity3d";

    private FreeObjects<GameObject> freeObjects = new FreeObjects<GameObject>();
    private Dictionary<GameObject, string> keys = new Dictionary<GameObject, string>();

    /// <summary>
    /// Makes one object of every map object and decoration of the tables ahead of use.
    /// </summary>
    public void Prepare()
    {
        foreach (Metadata.MapObject meta in TableDataManager.GetMetadatas<Metadata.MapObject>())
        {
            if (meta.Type != null)
                Dealloc(Alloc(meta).gameObject);
        }
        foreach (Metadata.ShipDeco meta in TableDataManager.GetMetadatas<Metadata.ShipDeco>())
        {
            Dealloc(Alloc(meta).gameObject);
        }
    }

    public Transform Alloc(Metadata.MapObject meta)
    {
        GameObject go = Take("MapObject/" + meta.Type.Name, meta.Type.Name, meta.Type);
        return go.transform;
    }

    public Transform Alloc(Metadata.ShipDeco meta)
    {
        GameObject go = Take("Deco", "DecoObject", typeof(DecoObject));
        return go.transform;
    }

    public void Dealloc(GameObject go, float delay = 0f)
    {
        if (go == null)
            return;
        go.SetActive(false);
        go.transform.SetParent(transform, false);
        string key;
        if (!keys.TryGetValue(go, out key))
        {
            Destroy(go);
            return;
        }
        freeObjects.Push(key, go);
    }

    // A freed object of that key, else a new one from the prefab, carrying component.
    private GameObject Take(string key, string prefabName, System.Type component)
    {
        GameObject free = freeObjects.Pop(key);
        if (free != null)
        {
            free.transform.SetParent(null, false);
            free.SetActive(true);
            return free;
        }

        GameObject prefab = ResourceManagerNew.Instance.Load(Bundle, prefabName) as GameObject;
        GameObject go = prefab != null ? Instantiate(prefab) : new GameObject(prefabName);
        if (go.GetComponent(component) == null)
            go.AddComponent(component);
        keys[go] = key;
        return go;
    }
}
