/*
 * Indexes NaviStage sectors in a grid of cells NodeSizeX by NodeSizeY world units. Each cell is a
 * QuadNode stored under the key x + y * VALUE_Y. Before BuildQuadTree runs, GetCurMySectorWorldPos
 * asks each stage in turn and returns the first hit. Afterwards it searches only the cells between
 * the two points and keeps the nearest hit. IsCollideLine always scans the stages directly. Stages
 * added after a build are not indexed until BuildQuadTree runs again.
 */
using UnityEngine;

using System.Collections.Generic;

public class NaviManager : MonoBehaviour {

    public static NaviManager Instance;
    public static int NodeSizeX = 2;
    public static int NodeSizeY = 5;

    /// <summary>
    /// The stride that packs cell coordinates into one dictionary key: cell (3, 2) gets key 3 + 2 *
    /// 1000 = 2003.
    /// </summary>
    public static int VALUE_Y = 1000;

    public List<NaviStage> naviStages = new List<NaviStage>();

    Dictionary<int, QuadNode> QuadTree = new Dictionary<int, QuadNode>();

    /// <summary>
    /// Set by BuildQuadTree. Once set, GetCurMySectorWorldPos uses the grid instead of the stage
    /// list.
    /// </summary>
    bool IsBuildedQuadTree = false;


    public NaviManager()
    {
        Instance = this;
    }
    
	void Start () {
	
	}
	
	void Update () {
	
	}
    public void AddNaviStage(NaviStage stage)
    {
        if (naviStages.Contains(stage)) return;
        naviStages.Add(stage);
    }
    public NaviSector GetCurMySectorWorldPos(Vector2 orignpos, Vector2 orignpos2,ref Vector2 outpos, bool upVector = false, NaviStage passStage = null)
    {
        if (IsBuildedQuadTree)
        {
            NaviSector mySector = null;
            float minlength = 100f;
            Vector2 pos = new Vector2();

            // The int cast truncates toward zero, so x = 3.9 with NodeSizeX 2 gives cell 1, and
            // both -1.9 and 1.9 give cell 0.
            int posx = (int)(orignpos.x / NodeSizeX);
            int posy = (int)(orignpos.y / NodeSizeY);

            int posx2 = (int)(orignpos2.x / NodeSizeX);
            int posy2 = (int)(orignpos2.y / NodeSizeY);
        
          
            // The directions make both loops walk from the start cell toward the end cell. For
            // example, posx 4 and posx2 2 visit x = 4, 3, 2.
            int xDirection = 1, yDirection = 1;
            if (posx > posx2)
                xDirection = -1;
            if (posy > posy2)
                yDirection = -1;

            bool XEnd = false;
            for (int x = posx; !XEnd; x = x + xDirection)
            {
                // The end flag is set before the body runs, so the end cell is still searched.
                // When start and end are the same cell, exactly one pass runs.
                if (x == posx2)
                    XEnd = true;

                bool YEnd = false;
                for (int y = posy; !YEnd; y = y + yDirection)
                {
                    if (y == posy2)
                        YEnd = true;

                    QuadNode node = GetQuadNode(x, y);
                    // A missing cell just skips ahead. YEnd is already set for the last cell, so
                    // the loop still stops.
                    if (node == null) continue;
                 
                    NaviSector tmp = node.GetCurMySector(orignpos, orignpos2, ref pos, upVector);

                    if (tmp == null) continue;
                    // Hits belonging to passStage are ignored, which lets a caller exclude the
                    // stage it is on.
                    if (passStage == tmp.parentStage) continue;


                    if (mySector == null)
                    {
                        mySector = tmp;
                        outpos = pos;

                        minlength = (orignpos - pos).magnitude;
                        // A climbable sector is scored 0.3 farther, so it wins only when it is
                        // more than 0.3 closer. For example, a plain hit at 1.0 beats a climbable
                        // hit at 0.8, which scores 1.1.
                        if (tmp.IsClimbable())
                        {
                            minlength = minlength + 0.3f;
                        }
                    }
                    else
                    {
                        float tmplength = (orignpos - pos).magnitude;

                        if (tmp.IsClimbable())
                        {
                            tmplength = tmplength + 0.3f;
                        }
                  
                        // The comparison is strict, so on equal scores the earlier hit is kept.
                        if (minlength > tmplength)
                        {
                            minlength = tmplength;
                            mySector = tmp;
                            outpos = pos;

                        }
                    }


                }
            } 

            return mySector;
        }

        // Without the grid, stages are checked in list order. The first non-null sector is
        // returned, not the nearest, and outpos is whatever that stage wrote.
        for (int i = 0; i < naviStages.Count; i++)
        {
            if (passStage == naviStages[i]) continue;
            NaviSector ns = naviStages[i].GetCurMySector(orignpos,orignpos2,ref outpos,upVector);
            if (ns != null)
            {
                return ns;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns true at the first stage, other than passStage, that reports a collision, with outpos
    /// as written by that stage. It returns false when none does.
    /// </summary>
    public bool IsCollideLine(Vector2 orignpos, Vector2 orignpos2, ref Vector2 outpos, NaviStage passStage = null)
    {
        for (int i = 0; i < naviStages.Count; i++)
        {
            if (passStage == naviStages[i]) continue;
            Vector2 o1 = orignpos;
            Vector2 o2 = orignpos2;
            bool ns = naviStages[i].IsCollideLine(o1, o2, ref outpos);
            if (ns == true)
            {
                return ns;
            }
        }
        return false;
    }
    public bool GetIsBuildQuadTree()
    {
        return IsBuildedQuadTree;
    }
    public void BuildQuadTree()
    {
        IsBuildedQuadTree = true;

        ClearQuadTree();
        for (int i = 0; i < naviStages.Count; i++)
        {
            // Sector points are relative to their stage, so adding the stage position gives world
            // coordinates. The z value is dropped in the conversion to Vector2.
            Vector2 StagePos = naviStages[i].transform.position;
            List<NaviSector> sectors = naviStages[i].GetNaviSectors();
            int size = sectors.Count;
        
            for (int j = 0; j < size; j++)
            {
                NaviSector sector = sectors[j];

                Vector2 p1 = sector.GetPoint1().GetPos() + StagePos;
                Vector2 p2 = sector.GetPoint2().GetPos() + StagePos;


                int posx = (int)(p1.x / NodeSizeX);
                int posy = (int)(p1.y / NodeSizeY);

                int posx2 = (int)(p2.x / NodeSizeX);
                int posy2 = (int)(p2.y / NodeSizeY);

                // The swaps order the bounds so the loops below run upward.
                if (posx > posx2)
                {
                    int tmp = posx;
                    posx = posx2;
                    posx2 = tmp;
                }
                if (posy > posy2)
                {
                    int tmp = posy;
                    posy = posy2;
                    posy2 = tmp;
                }


                // Each sector goes into its cell range plus one cell of margin on every side. A
                // sector spanning x cells 2..3 and y cell 0 lands in x 1..4 and y -1..1, which is
                // 12 cells.
                for (int x = posx - 1; x <= posx2 + 1; x++)
                {
                    for (int y = posy - 1; y <= posy2 + 1; y++)
                    {
                        // CreateQuadNode returns the existing node when there is one, so sectors
                        // from different stages accumulate in the same cell.
                        QuadNode node = CreateQuadNode(x, y);
                        if(node == null) continue;
                        node.AddSector(sector);
                    }
                }
               
            }
        }
    }
    public void ClearQuadTree()
    {
        QuadTree.Clear();
    }
 
    /// <summary>
    /// Converts a world position to cell coordinates with the same truncation as above; z is
    /// ignored.
    /// </summary>
    public QuadNode GetQuadNode(Vector3 pos)
    {
        int posx  = (int)(pos.x / NodeSizeX);
        int posy  = (int)(pos.y / NodeSizeY);

        return GetQuadNode(posx, posy);
    }
    public QuadNode GetQuadNode(int x, int y)
    {
        QuadNode ret = null;
        int index = x + y * VALUE_Y;


        {
            QuadTree.TryGetValue(index, out ret);
        }

        return ret;
    }

    /// <summary>
    /// Creates and initialises a node on the first request for a cell and stores it. Later calls
    /// for that cell return the same node.
    /// </summary>
    public QuadNode CreateQuadNode(int x, int y)
    {
        QuadNode ret = null;
        int index = x + y * VALUE_Y;


        {
            if (!QuadTree.TryGetValue(index, out ret))
            {
                ret = new QuadNode();

                ret.Init(x, y);
                QuadTree.Add(index, ret);
            }
        }

        return ret;
    }

}
