using UnityEngine;

/// <summary>
/// The object the map tool is placing or has picked: a table id of its kind, and the uid of the
/// pirate when it is one.
/// </summary>
public class MapToolPrepareObj : MonoBehaviour
{
    public enum MapToolObj
    {
        Character,
        Deco,
        MapObject,
        Mast,
        Yard,
    }

    public MapToolObj ObjType;
    public int TableId;
    public ObjInterface Target;

    private int uid;

    public void Init(MapToolObj type, int tableId, int uid, ObjInterface target)
    {
        ObjType = type;
        TableId = tableId;
        this.uid = uid;
        Target = target;
    }

    public int GetUID()
    {
        return uid;
    }
}
