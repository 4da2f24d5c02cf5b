using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One walkable line of a ship between two points of its stage: a floor (SIDE) or a ladder or
/// rope (CROSS). Wall sectors are not walked; they only stop shots and flights. Sectors meeting at
/// a point are linked, which is the graph the sector A* runs on.
/// </summary>
public class NaviSector
{
    public NaviStage parentStage;
    public List<NaviSector> linkedSectors = new List<NaviSector>();
    public List<Character> listCharcter = new List<Character>();
    public List<MapObject> listMapObj = new List<MapObject>();
    public float length;
    public bool DebugAstar = false;

    [System.Flags]
    public enum Kind
    {
        None = 0,
        Cabin = 1,
        SafeArea = 2,
        Jump = 4,
        Yard = 8,
        Wall = 16,
    }
    public Kind kind = Kind.None;
    /// <summary>
    /// The yard part this sector stands for, destroyed with it.
    /// </summary>
    public GameObject yardObject;

    private NaviPoint point1;
    private NaviPoint point2;
    private Enums.Navi.MoveType moveType;

    public NaviSector(NaviStage stage, NaviPoint p1, NaviPoint p2, Enums.Navi.MoveType type, Kind kind)
    {
        parentStage = stage;
        point1 = p1;
        point2 = p2;
        moveType = type;
        this.kind = kind;
        length = (p2.GetPos() - p1.GetPos()).magnitude;
    }

    public NaviPoint GetPoint1() { return point1; }
    public NaviPoint GetPoint2() { return point2; }
    public Enums.Navi.MoveType GetMoveType() { return moveType; }
    public bool IsCabin() { return (kind & Kind.Cabin) != 0; }
    public bool IsSafeArea() { return (kind & Kind.SafeArea) != 0; }
    public bool IsJump() { return (kind & Kind.Jump) != 0; }
    public bool IsYard() { return (kind & Kind.Yard) != 0; }
    public bool IsWall() { return (kind & Kind.Wall) != 0; }
    public bool IsClimbable() { return moveType == Enums.Navi.MoveType.CROSS; }

    public Vector2 GetCenterWorldPos()
    {
        return (point1.GetPos() + point2.GetPos()) * 0.5f + parentStage.GetWorldPos();
    }

    /// <summary>
    /// The point this sector shares with next, or null when they do not meet.
    /// </summary>
    public NaviPoint GetNextPoint(NaviSector next)
    {
        if (next == null)
            return null;
        if (point1 == next.point1 || point1 == next.point2)
            return point1;
        if (point2 == next.point1 || point2 == next.point2)
            return point2;
        return null;
    }

    public void Add(Character c)
    {
        if (!listCharcter.Contains(c))
            listCharcter.Add(c);
    }

    public void Remove(Character c)
    {
        listCharcter.Remove(c);
    }

    public void Add(MapObject m)
    {
        if (!listMapObj.Contains(m))
            listMapObj.Add(m);
    }

    public void Remove(MapObject m)
    {
        listMapObj.Remove(m);
    }

    /// <summary>
    /// Crossing point of the world segment a-b with this sector, ends included.
    /// </summary>
    public bool IntersectPoint(Vector2 a, Vector2 b, ref Vector2 cross)
    {
        Vector2 stagePos = parentStage.GetWorldPos();
        return Util.Math.GetIntersectPoint(a, b, point1.GetPos() + stagePos, point2.GetPos() + stagePos, ref cross);
    }

    /// <summary>
    /// Kills the map objects standing on this yard and hides the yard part.
    /// </summary>
    public void DestroyMyYardObject()
    {
        foreach (MapObject m in listMapObj.ToArray())
        {
            if (m != null)
                m.Dead();
        }
        listMapObj.Clear();
        if (yardObject != null)
        {
            yardObject.SetActive(false);
            yardObject = null;
        }
    }

    /// <summary>
    /// The sector of sectors crossing a-b nearest to a, with the crossing in outpos. Walls are
    /// skipped unless walls is set, then only walls count. Without upVector a floor is not met
    /// from below.
    /// </summary>
    public static NaviSector FindNearest(List<NaviSector> sectors, Vector2 a, Vector2 b, ref Vector2 outpos, bool upVector, bool walls)
    {
        NaviSector found = null;
        float best = float.MaxValue;
        Vector2 cross = new Vector2();
        bool rising = b.y > a.y;
        for (int i = 0; i < sectors.Count; i++)
        {
            NaviSector sector = sectors[i];
            if (sector.IsWall() != walls)
                continue;
            if (!walls && !upVector && rising && sector.moveType == Enums.Navi.MoveType.SIDE)
                continue;
            if (!sector.IntersectPoint(a, b, ref cross))
                continue;
            float dist = (cross - a).sqrMagnitude;
            if (dist < best)
            {
                best = dist;
                found = sector;
                outpos = cross;
            }
        }
        return found;
    }

    /// <summary>
    /// Adds the sector and the sectors linked to it, once each.
    /// </summary>
    public static void GetNeighborSector(NaviSector sector, ref List<NaviSector> list)
    {
        if (sector == null)
            return;
        if (!list.Contains(sector))
            list.Add(sector);
        for (int i = 0; i < sector.linkedSectors.Count; i++)
        {
            if (!list.Contains(sector.linkedSectors[i]))
                list.Add(sector.linkedSectors[i]);
        }
    }

    public static bool IsNeighborSector(NaviSector a, NaviSector b)
    {
        if (a == null || b == null)
            return false;
        return a == b || a.linkedSectors.Contains(b);
    }
}
