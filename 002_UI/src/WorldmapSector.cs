/*
 * Manages one world-map sector: it requests its region's state from the server, fills its ship
 * slots with enemy and PvP ships from the reply, and asks for a refresh when the reply's refresh
 * time passes. RequsetRegionInfo arms a retry loop that Update drives every frame until
 * OnRegionInfo or CompleteRequest marks the request complete. OnRegionInfo clears the old ships
 * and restarts the spawning coroutine, which records the refresh time that Update later compares
 * against the clock.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Message.Module.WorldMap;
using Schema.Data;
using UI;
using Scene;

public class WorldmapSector : MonoBehaviour {

	[SerializeField]
	int WorldmapNum;
	public int RegionNum;

	[SerializeField]
	public List<GameObject> listShipPos = new List<GameObject>();
	/// <summary>
	/// Ships currently spawned; DestroyShip fades and clears them before each new reply is applied.
	/// </summary>
	List<WorldmapShip> listShip = new List<WorldmapShip>();

	bool onRequestRegion = false;
	bool completeRequest = false;
	/// <summary>
	/// Seconds left before RequsetRegionInfo may send again; Update counts it down.
	/// </summary>
	float requestWaitTime = 0;
	int deadCnt = 0;
	/// <summary>
	/// Next refresh moment in DateTime ticks, compared against UtcNow.Ticks; 0 means none pending.
	/// </summary>
	long curRefreshTime = 0;
	Coroutine regionCoroutine = null;

	
	public int GetDeadCnt(){

		return deadCnt;
	}
	public List<WorldmapShip> GetListShip(){
		return listShip;
	}
	public long GetRefreshTime(){
		return curRefreshTime;
	}

	public void Init(int num)
	{
		WorldmapNum = num;
		name = "worldmap_" + WorldmapNum.ToString();
	}
	
	public void RequsetRegionInfo()
	{
		onRequestRegion = true;
		// Once armed, this runs every frame from Update but only sends while no reply has arrived
		// and the throttle has expired, so an unanswered request is resent about every 2 seconds.
		if(completeRequest || requestWaitTime>0)
			return; 
		// Sectors numbered above the user's level are not requested.
		if(WorldmapNum > UserDataManager.Instance.UserLevel)
			return;

		requestWaitTime = 2f;
		
		Metadata.WorldMap worldMeta = TableDataManager.GetMetadata<Metadata.WorldMap>(WorldmapNum);
		Message.Module.WorldMap.RegionInfo info = new Message.Module.WorldMap.RegionInfo();
		RegionNum = info.Region = worldMeta.Region;
		Galrolio.Network.Write(info, true);
	}
	
	public void CompleteRequest()
	{
		completeRequest = true;
	}
	
	IEnumerator coroutine_RegionInfo(Region regionInfo, WorldPvP pvp, float refreshTime)
	{		
		deadCnt = 0;

		float time = 0;
		// refreshTime counts frames, not seconds: each pass adds 1 and waits one frame.
		while(time<refreshTime)
		{
			time++;
			yield return new WaitForEndOfFrame();
		}

		// Working copy of the slots; each placed ship removes its slot, so no two ships share a
		// position.
		List<GameObject> TemplistShipPos = new List<GameObject>(); 

		foreach (GameObject pos in listShipPos) {
			TemplistShipPos.Add (pos);
		}

		curRefreshTime = regionInfo.RefreshTime;

		GameObject prefab_Ship = WorldmapScene.Instance.tempShipPrefab;
		// Seeding with the reply's Pos makes the slot choices repeat for the same reply.
		Random.seed = regionInfo.Pos;
		int ShipCnt = 0;
		foreach(Region.Info region in regionInfo.Infos)
		{
			Metadata.RegionEnemy regionMeta = TableDataManager.GetMetadata<Metadata.RegionEnemy>(region.Id);
			if(regionMeta == null)
				continue;

			if(TemplistShipPos.Count <= 0)
				break;
			
			// Below level 3, ShipCnt reaches 4 after four ships and later entries are skipped,
			// capping the sector at four enemy ships.
			if(UserDataManager.Instance.UserLevel < 3 && ShipCnt > 3)
				continue;
			ShipCnt++;
			int chose = Random.Range(0, TemplistShipPos.Count);
			GameObject ship = Instantiate(prefab_Ship) as GameObject;
			ship.transform.parent = transform;
			Vector3 pos = TemplistShipPos[chose].transform.localPosition;
			TemplistShipPos.Remove(TemplistShipPos[chose]);
			ship.transform.localPosition = pos;
			WorldmapShip ws = ship.GetComponent<WorldmapShip>();
			ws.Init(regionMeta, region.Clear);
			listShip.Add(ws);

			if(region.Clear)
			{
				deadCnt += 1;
			}

			// Waits five frames before placing the next ship.
			time = 0;
			while(time<5)
			{
				time++;
				yield return new WaitForEndOfFrame();
			}
		}


		// Level-2 users with at least three cleared ships and no extensions get the extension
		// tutorial.
		if(UserDataManager.Instance.UserLevel == 2 &&
		   deadCnt >= 3 && 
		   UserDataManager.Instance.ExtensionCount == 0){
			StageEventManager.Instance.LoadEvent("Tutorial_Extension");
		}



		// PvP ships use only slots left over by enemy ships; presets with Id 0 are skipped.
		if(pvp != null && UserDataManager.Instance.UserLevel >=3)
		{
			foreach(WorldPvP.Info info in pvp.Infos)
			{
				if(TemplistShipPos.Count <=0)
					continue;
				
				if(info.Preset.Id==0)
					continue;
				int chose = Random.Range(0, TemplistShipPos.Count);
				GameObject ship = Instantiate(prefab_Ship) as GameObject;
				ship.transform.parent = transform;
				Vector3 pos = TemplistShipPos[chose].transform.localPosition;
				TemplistShipPos.Remove(TemplistShipPos[chose]);
				ship.transform.localPosition = pos;
				WorldmapShip ws = ship.GetComponent<WorldmapShip>();
				ws.InitPvp(info);
				listShip.Add(ws);
				if(info.Clear>0)
				{
					deadCnt += 1;
				}
				time = 0;
				while(time<5)
				{
					time++;
					yield return new WaitForEndOfFrame();
				}
			}	
		}

		WorldMapPanel wsPanel;
		if(UIManager.Instance.TryGetPanel<WorldMapPanel>(out wsPanel))
		{
			// Only the world map the panel currently shows receives this sector's count.
			if(wsPanel.GetCurWorldmapNum()==WorldmapNum){
				wsPanel.SetDeadEnemyCount(GetDeadCnt());
			}
		}
	}
	
	public void OnRegionInfo(Region regionInfo, WorldPvP pvp, float refreshTime=0)
	{
		DestroyShip();
		completeRequest = true;
		// Stopping the running coroutine keeps a late reply from mixing ships from two responses.
		if(regionCoroutine != null)
			StopCoroutine(regionCoroutine);
		regionCoroutine = StartCoroutine(coroutine_RegionInfo(regionInfo, pvp, refreshTime));
	}
	
	void DestroyShip()
	{
		foreach (WorldmapShip ship in listShip)
		{
			ship.FadeOut();
			ship.DestroyUI ();
		}
		listShip.Clear();
	}
	
	public void RefreshShip()
	{
		Metadata.WorldMap worldMeta = TableDataManager.GetMetadata<Metadata.WorldMap>(WorldmapNum);
		Message.Module.WorldMap.RegionRefresh info = new Message.Module.WorldMap.RegionRefresh();
		info.Region = worldMeta.Region;
		Galrolio.Network.Write(info, true);
	}

	void Update () {
		if(onRequestRegion)
		{
			requestWaitTime -= Time.deltaTime;
			RequsetRegionInfo();
		}
		// The region's ships are renewed once its refresh time has passed.
		if(completeRequest && curRefreshTime > 0 && System.DateTime.UtcNow.Ticks >= curRefreshTime)
		{
			// Cleared first so RefreshShip is sent once; the next reply's coroutine sets a new
			// time.
			curRefreshTime = 0;
			RefreshShip();
		}
	}
}
