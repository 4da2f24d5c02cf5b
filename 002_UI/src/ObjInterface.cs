using System;
using UnityEngine;

/// <summary>
/// Base of everything placed on a ship: characters, map objects, decorations and thrown objects.
/// Positions are world positions; z is kept when a position is set.
/// </summary>
public class ObjInterface : MonoBehaviour
{
    public Collider AddedCollider;
    public Enums.MapObj.DisposeType disposeType = Enums.MapObj.DisposeType.Bottom;
    public bool isMaptool = false;
    /// <summary>
    /// Picking box the map tool adds; not part of the prefab.
    /// </summary>
    [NonSerialized]
    public BoxCollider boxCollider_Maptool;
    protected int objectLv = 1;

    public virtual void CalcLv(int lv)
    {
        objectLv = lv;
    }

    public Vector2 GetWorldPos()
    {
        return transform.position;
    }

    public void SetWorldPos(Vector2 pos)
    {
        transform.position = new Vector3(pos.x, pos.y, transform.position.z);
    }

    public Vector2 GetPos()
    {
        return GetWorldPos();
    }

    public void SetPos(Vector2 pos)
    {
        SetWorldPos(pos);
    }
}
