using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One cell of NaviManager's grid: the sectors passing through or near it, so a probe only tests
/// those.
/// </summary>
public class QuadNode
{
    private int x;
    private int y;
    private List<NaviSector> sectors = new List<NaviSector>();

    public void Init(int x, int y)
    {
        this.x = x;
        this.y = y;
        sectors.Clear();
    }

    public void AddSector(NaviSector sector)
    {
        if (!sectors.Contains(sector))
            sectors.Add(sector);
    }

    public NaviSector GetCurMySector(Vector2 orignpos, Vector2 orignpos2, ref Vector2 outpos, bool upVector)
    {
        return NaviSector.FindNearest(sectors, orignpos, orignpos2, ref outpos, upVector, false);
    }
}
