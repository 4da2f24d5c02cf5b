/*
 * Pools SAStarData objects: Start fills a queue and a tracking list with 500 instances,
 * GetAstarData hands them out, UnuseAstarData returns them, and Reset puts every tracked instance
 * back in the queue at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using static Util.AStar;

public class AStarManager : MonoBehaviour
{
	public static AStarManager Instance;

	private Queue<SAStarData> queAstarData = new Queue<SAStarData>();
	[SerializeField]
	private List<SAStarData>	listAstar = new List<SAStarData>();

    public AStarManager()
    {
        Instance = this;
    }

    private void Start()
    {
        Init();
    }

    public void Init()
    {
        for (int i = 0; i < 500; ++i)
        {
            SAStarData data = new SAStarData();
            UnuseAstarData(data);
            listAstar.Add(data);
        }
    }

    public void Reset()
    {
        // Clearing first keeps an instance that was already returned from being queued twice.
        queAstarData.Clear();
        for (int i = 0; i < listAstar.Count; ++i)
        {
            queAstarData.Enqueue(listAstar[i]);
        }
    }

    public void UnuseAstarData(SAStarData data)
    {
        queAstarData.Enqueue(data);
    }

    public SAStarData GetAstarData()
    {
        SAStarData data = null;
        if (queAstarData.Count > 0)
            data = queAstarData.Dequeue();

        if (data == null)
        {
            data = new SAStarData();
            // New instances join listAstar so that a later Reset also recycles them.
            listAstar.Add(data);
        }

        return data;
    }
}
