/*
 * Keeps a list of live MapObject components and spawns new ones from table metadata through
 * ShipPool. Update prunes null entries from the list each frame. TerminateAllMapObject destroys
 * every listed object and then empties the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapObjectManager : MonoBehaviour {

    public static MapObjectManager Instance;

    public List<MapObject> mapObjList = new List<MapObject>();

    public MapObjectManager()
    {
        Instance = this;
    }
    void Start()
    {

    }
    void Update()
    {
        // Remove takes out one null per call, so the loop repeats until no null entry is left.
        while (mapObjList.Contains(null))
        {
            mapObjList.Remove(null);
        }
    }
    public void RegisterMapObj(MapObject c)
    {
        if (mapObjList.Contains(c)) return;
        mapObjList.Add(c);
    }
    public void RemoveMapObj(MapObject c)
    {
        if (!mapObjList.Contains(c)) return;
        mapObjList.Remove(c);
    }
    /// <summary>
    /// Returns null when the table has no MapObject row for tableID.
    /// </summary>
    public static MapObject AddMapObject(int tableID)
    {
        Metadata.MapObject data = TableDataManager.GetMetadata<Metadata.MapObject>(tableID);

        if (data == null)
            return null;

        return AddMapObject(data);
    }
    internal static MapObject AddMapObject(Metadata.MapObject metadata)
    {
        // The pooled transform is detached and reset to the origin with unit scale and no
        // rotation. The component is then fetched by metadata.Type and activated, and Metadata is
        // assigned before Init runs.
        Transform trans = ShipPool.Instance.Alloc(metadata);
        trans.transform.parent = null;

        trans.transform.localPosition = Vector3.zero;
        trans.transform.localScale = Vector3.one;
        trans.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        MapObject s = trans.gameObject.GetComponent(metadata.Type) as MapObject;
        trans.gameObject.SetActive(true);
        s.Metadata = metadata;
        s.Init();
        return s;
    }

    public void TerminateAllMapObject()
    {
        // Looping over a copy keeps enumeration valid even if destroying an object changes
        // mapObjList.
        List<MapObject> mapobj = new List<MapObject>();
        foreach (MapObject sm in mapObjList)
        {
            mapobj.Add(sm);
        }
        foreach (MapObject ship in mapobj)
        {
            if (ship == null) continue;

            ship.transform.parent = null;
            ship.Destroy();
        }
        mapObjList.Clear();
    }
}
