using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// End point of navigation sectors, in the local space of its stage. Sectors that share a point
/// are linked; lineType lists the move type (as int) of each sector meeting here.
/// </summary>
public class NaviPoint
{
    private Vector2 pos;
    public List<int> lineType = new List<int>();

    public NaviPoint(Vector2 pos)
    {
        this.pos = pos;
    }

    public Vector2 GetPos()
    {
        return pos;
    }
}
