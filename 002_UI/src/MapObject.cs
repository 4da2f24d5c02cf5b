/*
 * A trap-like map object that stands on the navigation sectors and reacts when characters come
 * within its radius. Init sets up a pooled gauge, registers with MapObjectManager and starts a
 * looping Spine idle animation. Each FixedUpdate, Refresh snaps the object to the ground sector
 * below it and tests the characters in neighbouring sectors. Any character that is hit triggers
 * OnEnterCharacter, and one-shot objects then die. Dead starts a fade-out, and Destroy resets
 * every field and returns the object and its gauge to their pools for reuse.
 */
using UnityEngine;
using Metadata;
using System.Collections.Generic;

public class MapObject : ObjInterface
{
	protected bool breakableObj = false;
	public bool IsLive = true;
    [SerializeField]
    private int MapObjNumber = 0;

	public Metadata.MapObject Metadata;

    [SerializeField] protected Enums.Pirate.Team damegeTeam = Enums.Pirate.Team.All;
    [SerializeField] protected Enums.Pirate.Team activeTeam = Enums.Pirate.Team.All;
    [SerializeField] protected float radius = 0.3f;
    [SerializeField] protected bool isOnce = false;
    [SerializeField] protected int LiveCnt = 1;
    protected int MaxLiveCnt = 1;
    protected float liveTime = 0;

    protected NaviSector curSector;
    protected Vector2 curGroundPos = new Vector2();

    protected List<NaviSector> neighborSector = new List<NaviSector>();

    public MapObjectGuage guage;
    /// <summary>
    /// Set by DisableGuage and applied whenever the gauge is refreshed, keeping the gauge hidden.
    /// </summary>
    bool disableGuage = false;
    
    public MapObject_Jump MOJ;

    Vector3 vPrevPos = Vector3.zero;
    public SpineObject spineCharcter = new SpineObject();

    public bool GetIsBreakable() { return breakableObj; }
    public Enums.MapObj.DisposeType GetDisposeType() { return disposeType; }

    public int GetMapObjNumber()
    {
        return MapObjNumber;
    }

    public virtual void SetMapObjNumber(int m)
    {
        MapObjNumber = m;
    }

    public float GetRadius() { return radius; }
    public NaviSector GetCurSector() { return curSector; }
    public void SetDamegeTeam(Enums.Pirate.Team damegeTeam)
    {
        this.damegeTeam = damegeTeam;
    }
    public void SetActiveTeam(Enums.Pirate.Team activeTeam)
    {
        this.activeTeam = activeTeam;
    }
    public int GetLv() { return objectLv; }
    public override void CalcLv(int lv)
    {
        base.CalcLv(lv);

        if (guage != null)
            guage.SetLevel(lv);
    }
    public void DisableGuage()
    {
        disableGuage =true;
    }
    public void UpdateGuage()
    {
        if(guage!=null)
        {
            // The remaining-life ratio: 2 of 3 gives 0.667. A negative count gives a value
            // SetGuage ignores, so the bar stays where it was.
            guage.SetGuage((float)LiveCnt / (float)MaxLiveCnt);
            guage.gameObject.SetActive(!disableGuage);
        }
    }

    /// <summary>
    /// Needs Metadata to be set first, because the dispose type and the Spine asset are read from
    /// it.
    /// </summary>
    public virtual void Init()
    {
        // 가이지 얻어 오기 .

        if (guage == null)
        {
            // The gauge is a pooled object attached as a child 1.8 units above the object; Destroy
            // hands it back to the pool.
            guage = ResourceManagerNew.Instance.AllocMapObjectGauge().GetComponent<MapObjectGuage>();
            guage.transform.parent = gameObject.transform;
            guage.transform.localPosition = new Vector3(0, 1.8f, 0);
        }

        guage.SetGuage(1);
        guage.gameObject.SetActive(false);
        guage.SetGuageColor(MapObjectGuage.GuageColor.Green);

        // 데미지 타입
        disposeType = Metadata.Dispose;
        // 등록
        MapObjectManager.Instance.RegisterMapObj(this);

        // 스파인
		if (Metadata.SkeletonData == null)
		{
			// The loaded skeleton is stored on the metadata, so later objects sharing that
			// metadata skip the load.
			Metadata.SkeletonData = ResourceManagerNew.Instance.Load("spine.unity3d", Metadata.Spine) as Spine.Unity.SkeletonDataAsset;
		}


        Spine.Unity.SkeletonAnimation spineAnimation = spineCharcter.SetMainSkelleton(Metadata.SkeletonData, transform);
        if (spineCharcter != null)
        {
            spineCharcter.SetMainSkeletonAnimation(Constants.STR_1_Trap_Stay, true);
        }

        // Zeroing the last position makes the first UpdateSector run fully, unless the object sits
        // exactly at the origin.
        vPrevPos = Vector3.zero;
    }

	public virtual void Clear()
	{
	}

    /// <summary>
    /// Swaps Ally and Enemy for both team settings; a setting of All stays unchanged.
    /// </summary>
    public void ReverseTeam()
    {
        if(activeTeam == Enums.Pirate.Team.Enemy)
        {
            activeTeam = Enums.Pirate.Team.Ally;
        }
        else if(activeTeam == Enums.Pirate.Team.Ally)
        {
            activeTeam = Enums.Pirate.Team.Enemy;
        }

        // The gauge turns red only when the damage team flips from Enemy to Ally.
        if(damegeTeam == Enums.Pirate.Team.Enemy)
        {
            damegeTeam = Enums.Pirate.Team.Ally;
            guage.SetGuageColor(MapObjectGuage.GuageColor.Red);
        }
        else if (damegeTeam == Enums.Pirate.Team.Ally)
        {
            damegeTeam = Enums.Pirate.Team.Enemy;
        }        
    }

    void Start()
    {
        MOJ = GetComponent<MapObject_Jump>();
    }
    /// <summary>
    /// Finds the sector along a probe from 0.3 units (plus addY) above the object to that point
    /// plus add, and writes the ground point into ground.
    /// </summary>
    protected NaviSector GetSmartSector(Vector2 add, ref Vector2 ground, float addY = 0.0F)
    {
        NaviSector result = null;

        Vector2 curPos = transform.position;
        curPos.y += 0.3f + addY;

        Vector2 addPos = curPos;

        addPos += add;

        result = NaviManager.Instance.GetCurMySectorWorldPos(curPos, addPos, ref ground);

        return result;
    }

    /// <summary>
    /// Finds the ground sector below the object, moves its membership there and snaps it onto the
    /// ground.
    /// </summary>
    protected virtual void UpdateSector()
    {
        // Skipped when the object has not moved, so the neighbour list is rebuilt only after
        // movement.
        if(transform.position == vPrevPos)
        {
            return;
        }
        vPrevPos = transform.position;

        // 본인의 위치가 어떤 샘풀입니까? <-- 이놈들은 스쿨에서 원초적인 방법으로 계산한다.
        Vector2 add = Vector2.zero;
        // Probes 100 units straight down to find the ground below.
        add.y -= 100;

        NaviSector curS = GetSmartSector(add, ref curGroundPos, 0.0F);

        // Leaves the old sector before joining the new one, so the object is listed in at most one
        // sector.
        if (curSector != curS)
        {
            if (curSector != null)
            {
                curSector.Remove(this);
                curSector = null;
            }

            curSector = curS;

            if (curSector != null)
            {
                curSector.Add(this);

                curSector.parentStage.AddObjectInNaviStage(this);
                transform.parent = curSector.parentStage.transform;
            }
            // With no sector below, the ground is set to y = -8, so the object drops there.
            if (curSector == null)
            {
                curGroundPos.y = -8;
            }
        }

        transform.position = curGroundPos;
        neighborSector.Clear();
        // The neighbour list feeds the character scan in Refresh.
        NaviSector.GetNeighborSector(curSector, ref neighborSector);
    }
    public virtual void DeadUpdate()
    {
    }
    void FixedUpdate()
    {
        Refresh();
    }

    /// <summary>
    /// Per-step logic: paused combat stops everything, map-tool mode only shows the gauge, and a
    /// dead object only fades.
    /// </summary>
    protected virtual void Refresh()
    {
		bool stopCombat = false;
		if (Scene.InGameScene.Instance != null)
			stopCombat = Scene.InGameScene.Instance.StopCombat;
		if (stopCombat)
			return;

        if (isMaptool) {
            if (guage != null)
                guage.gameObject.SetActive(!disableGuage);

            return;
        }


        if (IsLive == false)
        {
            DeadUpdate();
            // Dead sets liveTime to 8, so the fade lasts 20 fixed steps, with alpha falling from 1
            // by 0.05 each step before Destroy.
            liveTime -= 0.4f;
            if (liveTime < 0)
            {
                Destroy();
                return;
            }
            spineCharcter.SetAlpha(liveTime * (1.0f / 8f));
            return;
        }

        UpdateSector();

        bool needDestroy = false;

        // Every character in every neighbour sector is checked, so several can trigger the object
        // in the same step before a one-shot object dies.
        for (int i = 0; i < neighborSector.Count; ++i)
        {
            NaviSector sec = neighborSector[i];
            for (int charcterIndex = 0; charcterIndex < sec.listCharcter.Count; ++charcterIndex)
            {
                Character tar = (Character)sec.listCharcter[charcterIndex];

                bool doDead = MapObjectEnterCheck(tar);
                if (doDead)
                    needDestroy = true;
            }
        }

        // Objects that are not one-shot keep firing as long as characters stay inside.
        if (needDestroy && isOnce)
        {
            Dead();
        }
    }

    /// <summary>
    /// Returns true, after playing the enter reaction, when c is on the active team (All accepts
    /// anyone), is not super-flying, and is strictly inside the radius.
    /// </summary>
    public bool MapObjectEnterCheck(Character c)
    {
        if (c == null)
            return false;

        if (activeTeam != Enums.Pirate.Team.All)
        {
            if (activeTeam != c.GetCurTeam())
                return false;
        }

        // 슈퍼 플라이중인 녀석은 지뢰에 데미지 입지 않는다.
        if (c.SuperFlying)
        {
            return false;
        }

        Vector2 dif = GetWorldPos() - c.GetWorldPos();

        // Squared comparison: a radius of 0.3 means a squared distance below 0.09.
        float r = radius * radius;
        if (dif.sqrMagnitude < r)
        {
            OnEnterCharacter(c);
            return true;
        }

        return false;


    }

    /// <summary>
    /// Only starts the fade; Refresh calls Destroy once liveTime runs out.
    /// </summary>
    public virtual void Dead()
    {
        IsLive = false;
        liveTime = 8;
    }

    protected virtual void OnEnterCharacter(Character c)
    {
        if (spineCharcter != null)
        {
            spineCharcter.SetMainSkeletonAnimation(Constants.STR_2_Trap_Active, false);
        }
    }
	/// <summary>
	/// Returns every field to its default so a pooled copy starts clean, then hands the game object
	/// back to ShipPool.
	/// </summary>
	public virtual void Destroy()
	{
        MapObjectManager.Instance.RemoveMapObj(this);

        if (guage != null)
        {
            ResourceManagerNew.Instance.DeallocMapObjectGauge(guage.gameObject);
            guage = null;
        }
        curSector = null;

		breakableObj = false;
        MapObjNumber = 0;

		Metadata = null;
		damegeTeam = Enums.Pirate.Team.All;
		activeTeam = Enums.Pirate.Team.All;
		isOnce = false;
        radius = 0.3f;
        LiveCnt = 1;
        MaxLiveCnt = 1;
        IsLive = true;
        liveTime = 0;
        disableGuage = false;

        // 시작할때 체크한다.
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;

        vPrevPos = Vector3.zero;
        AddedCollider.enabled = true;

        objectLv = 1;

        disposeType = Enums.MapObj.DisposeType.Bottom;

        isMaptool = false;

        if (boxCollider_Maptool != null)
        {
            Destroy(boxCollider_Maptool);
            boxCollider_Maptool = null;
        }

        if (spineCharcter != null)
        {
            spineCharcter.Clear();
        }

        // Runs after all resets, so the pooled object goes back fully cleared.
        ShipPool.Instance.Dealloc(gameObject);
    }

    /// <summary>
    /// Subtracts only while life remains, then refreshes the gauge; with 3 of 3 and value 1 the
    /// gauge shows 2/3.
    /// </summary>
    public virtual void DecreaseLiveCount(int value)
    {
        if (LiveCnt > 0)
        {
            LiveCnt -= value;
            UpdateGuage();
        }

        // Any count at or below zero kills the object, so an oversized hit also works.
        if (LiveCnt <= 0)
        {
            Dead();
        }
    }
}
