using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pool of ship parts by prefab name (hulls, masts and yards of ship_prefab.unity3d). Freed parts
/// wait inactive under the pool, which lives across scenes.
/// </summary>
public class ShipObjectPool : MonoBehaviour
{
    const string Bundle = "ship_prefab.unity3d";

    private static ShipObjectPool instance;

    private Dictionary<string, Stack<ShipObject>> freeObjects = new Dictionary<string, Stack<ShipObject>>();

    public static ShipObjectPool Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("ShipObjectPool");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<ShipObjectPool>();
            }
            return instance;
        }
    }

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
        Stack<ShipObject> stack;
        if (freeObjects.TryGetValue(name, out stack))
        {
            while (stack.Count > 0)
            {
                ShipObject free = stack.Pop();
                if (free != null)
                {
                    free.transform.SetParent(null, false);
                    free.gameObject.SetActive(true);
                    return free;
                }
            }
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
        Stack<ShipObject> stack;
        if (!freeObjects.TryGetValue(part.name, out stack))
        {
            stack = new Stack<ShipObject>();
            freeObjects.Add(part.name, stack);
        }
        if (!stack.Contains(part))
            stack.Push(part);
    }
}
