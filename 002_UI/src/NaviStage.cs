using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The navigation of one ship or map: points and the sectors between them, in the local space of
/// this transform (moved, not rotated or scaled). It also keeps who stands on it.
/// </summary>
public class NaviStage : MonoBehaviour
{
    const float Near = 0.01f;

    private List<NaviPoint> points = new List<NaviPoint>();
    private List<NaviSector> sectors = new List<NaviSector>();

    public List<Character> charactersInNaviStage = new List<Character>();
    public List<ObjInterface> objectsInNaviStage = new List<ObjInterface>();

    public Vector2 GetWorldPos()
    {
        return transform.position;
    }

    public List<NaviSector> GetNaviSectors()
    {
        return sectors;
    }

    public void Clear()
    {
        points.Clear();
        sectors.Clear();
        charactersInNaviStage.Clear();
        objectsInNaviStage.Clear();
    }

    /// <summary>
    /// Adds a sector between two local points. A point falling inside an existing sector splits
    /// it, and existing points inside the new one split the new one, so that every crossing is a
    /// shared point and linked.
    /// </summary>
    public NaviSector AddSector(Vector2 a, Vector2 b, Enums.Navi.MoveType type, NaviSector.Kind kind = NaviSector.Kind.None)
    {
        NaviPoint pa = GetPoint(a);
        NaviPoint pb = GetPoint(b);
        if (pa == pb)
            return null;

        List<NaviPoint> onLine = new List<NaviPoint>();
        for (int i = 0; i < points.Count; i++)
        {
            if (points[i] != pa && points[i] != pb && IsInside(points[i].GetPos(), a, b))
                onLine.Add(points[i]);
        }
        onLine.Sort((p, q) => (p.GetPos() - a).sqrMagnitude.CompareTo((q.GetPos() - a).sqrMagnitude));
        onLine.Insert(0, pa);
        onLine.Add(pb);

        NaviSector first = null;
        for (int i = 0; i + 1 < onLine.Count; i++)
        {
            NaviSector sector = new NaviSector(this, onLine[i], onLine[i + 1], type, kind);
            sectors.Add(sector);
            if (first == null)
                first = sector;
        }
        Relink();
        return first;
    }

    public void RemoveSector(NaviSector sector)
    {
        if (!sectors.Remove(sector))
            return;
        Relink();
        sector.linkedSectors.Clear();
    }

    public NaviSector GetCurMySector(Vector2 orignpos, Vector2 orignpos2, ref Vector2 outpos, bool upVector)
    {
        return NaviSector.FindNearest(sectors, orignpos, orignpos2, ref outpos, upVector, false);
    }

    /// <summary>
    /// True when the world segment crosses a wall of this stage; outpos is the nearest crossing.
    /// </summary>
    public bool IsCollideLine(Vector2 orignpos, Vector2 orignpos2, ref Vector2 outpos)
    {
        return NaviSector.FindNearest(sectors, orignpos, orignpos2, ref outpos, true, true) != null;
    }

    public void AddCharacterInNaviStage(Character c)
    {
        if (!charactersInNaviStage.Contains(c))
            charactersInNaviStage.Add(c);
    }

    public void RemoveCharacterInNaviStage(Character c)
    {
        charactersInNaviStage.Remove(c);
    }

    public void AddObjectInNaviStage(ObjInterface obj)
    {
        if (!objectsInNaviStage.Contains(obj))
            objectsInNaviStage.Add(obj);
    }

    // The point at pos, made when missing; a new point inside a sector splits that sector.
    private NaviPoint GetPoint(Vector2 pos)
    {
        for (int i = 0; i < points.Count; i++)
        {
            if ((points[i].GetPos() - pos).sqrMagnitude < Near * Near)
                return points[i];
        }
        NaviPoint point = new NaviPoint(pos);
        points.Add(point);
        for (int i = sectors.Count - 1; i >= 0; i--)
        {
            NaviSector old = sectors[i];
            if (!IsInside(pos, old.GetPoint1().GetPos(), old.GetPoint2().GetPos()))
                continue;
            sectors.RemoveAt(i);
            NaviSector s1 = new NaviSector(this, old.GetPoint1(), point, old.GetMoveType(), old.kind);
            NaviSector s2 = new NaviSector(this, point, old.GetPoint2(), old.GetMoveType(), old.kind);
            s1.yardObject = s2.yardObject = old.yardObject;
            sectors.Add(s1);
            sectors.Add(s2);
        }
        return point;
    }

    // Strictly between the ends of a-b, within Near of the line.
    private static bool IsInside(Vector2 p, Vector2 a, Vector2 b)
    {
        Vector2 ab = b - a;
        float len2 = ab.sqrMagnitude;
        if (len2 <= 0f)
            return false;
        float t = Vector2.Dot(p - a, ab) / len2;
        if (t * t * len2 < Near * Near || (1f - t) * (1f - t) * len2 < Near * Near || t < 0f || t > 1f)
            return false;
        return (a + ab * t - p).sqrMagnitude < Near * Near;
    }

    // Walls link to nothing; walkable sectors meeting at a point link to each other.
    private void Relink()
    {
        for (int i = 0; i < points.Count; i++)
            points[i].lineType.Clear();
        for (int i = 0; i < sectors.Count; i++)
            sectors[i].linkedSectors.Clear();
        for (int i = 0; i < sectors.Count; i++)
        {
            NaviSector s = sectors[i];
            if (s.IsWall())
                continue;
            s.GetPoint1().lineType.Add((int)s.GetMoveType());
            s.GetPoint2().lineType.Add((int)s.GetMoveType());
            for (int j = 0; j < sectors.Count; j++)
            {
                NaviSector t = sectors[j];
                if (t != s && !t.IsWall() && s.GetNextPoint(t) != null)
                    s.linkedSectors.Add(t);
            }
        }
    }
}
