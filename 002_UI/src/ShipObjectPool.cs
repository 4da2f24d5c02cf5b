using UnityEngine;

/// <summary>
/// Pool of ship parts by prefab name (hulls, masts and yards of ship_prefab.unity3d). Freed parts
/// wait inactive under the pool, which lives across scenes.
/// </summary>
public class ShipObjectPool : PersistentSingleton<ShipObjectPool>
{
    const string Bundle = "ship_prefab.unity3d";

    private FreeObjects<ShipObject> freeObjects = new FreeObjects<ShipObject>();

    /// <summary>
    /// Makes the hull of every ship of the table ahead of use.
    /// </summary>
    public void Prepare()
    {
        foreach (Metadata.Ship meta in TableDataManager.GetMetadatas<Metadata.Ship>())
        {
            Dealloc(Alloc("Ship_" + meta.Id));
        }
    }

    public ShipObject Alloc(string name)
    {
        ShipObject free = freeObjects.Pop(name);
        if (free != null)
        {
            free.transform.SetParent(null, false);
            free.gameObject.SetActive(true);
            return free;
        }
        GameObject prefab = ResourceManagerNew.Instance.Load(Bundle, name) as GameObject;
        GameObject go = prefab != null ? Instantiate(prefab) : new GameObject(name);
        go.name = name;
        ShipObject part = go.GetComponent<ShipObject>();
        return part != null ? part : go.AddComponent<ShipObject>();
    }

    public void Dealloc(ShipObject part)
    {
        if (part == null)
            return;
        part.gameObject.SetActive(false);
        part.transform.SetParent(transform, false);
        freeObjects.Push(part.name, part);
    }
}
