/*
 * A world-map ship marker that can be set up as a region enemy, a PvP opponent, a plunder search
 * result or a plunder treasure. Each Init method creates a UI.WorldMapShip overlay through
 * UIManager, initializes it with this object, and ties the overlay's SyncPosition to this object.
 * DestroyUI, which also runs from OnDestroy, releases that overlay. StartMap and
 * StartPlunderTreasure open a BattleInfoPanel with whichever data an Init stored. For PvP,
 * OnStartPvp is passed to the panel as the callback that sends the start message.
 */
using UnityEngine;

public class WorldmapShip : MonoBehaviour
{
    [SerializeField]
    Sprite ship01;
    [SerializeField]
    Sprite ship02;
    [SerializeField]
    Sprite ship03;
    [SerializeField]
    Sprite ship04;
    [SerializeField]
    Sprite ship05;

    [SerializeField]
    Animator animator;

    /// <summary>
    /// meta, metaPlunder, plunderInfo and pvpInfo record which Init ran; StartMap and
    /// StartPlunderTreasure branch on which of them is non-null.
    /// </summary>
    Metadata.RegionEnemy meta;
    Metadata.Plunder metaPlunder;

    Message.Module.Plunder.Search.Info plunderInfo;
    Schema.Data.WorldPvP.Info pvpInfo;
    
    /// <summary>
    /// Set only by Init and InitPvp; when true, StartMap returns without doing anything.
    /// </summary>
    bool IsClear = false;

    UI.WorldMapShip wsUI;
    [SerializeField]
    SpriteRenderer shipImg;

    // Use this for initialization
    void Start()
    {

    }

    public bool GetIsClear()
    {
        return IsClear;
    }

    public Metadata.RegionEnemy GetRegionEnemy()
    {
        return meta;
    }

    public void FadeOut()
    {
        animator.Play("Effect_World_Research_R");
    }

    /// <summary>
    /// Treasure setup stores the plunder metadata, so StartPlunderTreasure takes its treasure
    /// branch; IsClear and the ship sprite are left unchanged.
    /// </summary>
    public void InitPlunderTreasure(Metadata.Plunder m)
    {
        metaPlunder = m;
        wsUI = UIManager.Instance.Create<UI.WorldMapShip>(null);
        Util.SyncPosition sp = wsUI.gameObject.GetComponent<Util.SyncPosition>();

        wsUI.InitPlunderTreasure(this.gameObject, m);
        sp.Init(this.gameObject, false);

        // The integer Random.Range excludes 100, so rand is 0–99 and values 0–49 negate the x
        // scale, mirroring the ship about half the time.
        int rand = UnityEngine.Random.Range(0, 100);
        //여기서 반으로 플립시킨다.
        if (rand < 50)
        {
            this.transform.localScale
                = new Vector3(-this.transform.localScale.x, this.transform.localScale.y, this.transform.localScale.z);
        }
    }

    /// <summary>
    /// Plunder-search setup neither flips the ship nor changes its sprite; StartPlunderTreasure
    /// later reads this info's Preset and Idx.
    /// </summary>
    public void InitPlunder(Message.Module.Plunder.Search.Info info)
    {
        wsUI = UIManager.Instance.Create<UI.WorldMapShip>(null);
        Util.SyncPosition sp = wsUI.gameObject.GetComponent<Util.SyncPosition>();

        wsUI.InitPlunder(this.gameObject, info);
        sp.Init(this.gameObject, false);

        plunderInfo = info;
    }

    public void InitPvp(Schema.Data.WorldPvP.Info info)
    {
        pvpInfo = info;

        // A Clear above zero marks this opponent as beaten: StartMap then returns early, and the
        // overlay is switched to its cleared state below.
        IsClear = info.Clear > 0;
        wsUI = UIManager.Instance.Create<UI.WorldMapShip>(null);
        Util.SyncPosition sp = wsUI.gameObject.GetComponent<Util.SyncPosition>();

        wsUI.InitPvp(this.gameObject, info);
        sp.Init(this.gameObject, false);

        int rand = UnityEngine.Random.Range(0, 100);
        //여기서 반으로 플립시킨다.
        if (rand < 50)
        {
            this.transform.localScale
                = new Vector3(-this.transform.localScale.x, this.transform.localScale.y, this.transform.localScale.z);
        }

        if (pvpInfo.Clear > 0)
            wsUI.OnClear();

        // PvP ships always use the second sprite, whatever their data holds.
        shipImg.sprite = ship02;
    }

    /// <summary>
    /// Region-enemy setup takes the cleared state from the caller, and the table's Figure chooses
    /// the sprite.
    /// </summary>
    public void Init(Metadata.RegionEnemy table, bool isClear)
    {
        IsClear = isClear;
        this.meta = table;
        wsUI = UIManager.Instance.Create<UI.WorldMapShip>(null);
        Util.SyncPosition sp = wsUI.gameObject.GetComponent<Util.SyncPosition>();

        wsUI.Init(this.gameObject, meta);
        sp.Init(this.gameObject, false);

        int rand = UnityEngine.Random.Range(0, 100);
        //여기서 반으로 플립시킨다.
        if (rand < 50)
        {
            this.transform.localScale
                = new Vector3(-this.transform.localScale.x, this.transform.localScale.y, this.transform.localScale.z);
        }

        if (isClear)
            wsUI.OnClear();

        // Each listed figure type has its own sprite; Island and any unlisted value both fall back
        // to ship05.
        switch (table.Figure)
        {
            case Enums.Region.FigureType.Normal:
                shipImg.sprite = ship01;
                break;
            case Enums.Region.FigureType.Pvp:
                shipImg.sprite = ship02;
                break;
            case Enums.Region.FigureType.Merchant:
                shipImg.sprite = ship03;
                break;
            case Enums.Region.FigureType.Golden:
                shipImg.sprite = ship04;
                break;
            case Enums.Region.FigureType.Island:
                shipImg.sprite = ship05;
                break;
            default:
                shipImg.sprite = ship05;
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void DestroyUI()
    {
        // wsUI is nulled after release, so a second call, such as OnDestroy after an explicit
        // call, skips the destroy.
        if (wsUI != null)
        {
            UIManager.Instance.Destory(wsUI);
        }

        wsUI = null;
    }

    void OnDestroy()
    {
        DestroyUI();
    }

	/// <summary>
	/// Callback that StartMap hands to the PvP battle panel. It sums the attack and defense of the
	/// opponent preset and sends nothing if both are zero. Otherwise it writes a WorldPvPStart with
	/// the opponent index and the region that StartMap saved earlier.
	/// </summary>
	public void OnStartPvp()
	{
		float attackPower = 0f;
		float defensePower = 0f;
		ShipMap.GetAtkDefSumNTopCharacterShip(pvpInfo.Preset, ref attackPower, ref defensePower);

		if (attackPower == 0f && defensePower == 0f)
			return;

		Galrolio.Network.Write<Message.Module.Play.WorldPvPStart>(new Message.Module.Play.WorldPvPStart()
		{		
			Idx = pvpInfo.Idx,
			Region = GlobalSave.Instance.pvpRegion
		}, true);
	}

	public void StartPlunderTreasure()
	{
		// With treasure metadata the panel gets that metadata directly; otherwise the plunder
		// search info is used, and its preset and index are saved to GlobalSave.
		if (metaPlunder != null)
		{
			//보물 약탈
			UIManager.Instance.Show<UI.BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, metaPlunder);
		}
		else
		{
			UIManager.Instance.Show<UI.BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, plunderInfo);
			GlobalSave.Instance.pvpShipData = plunderInfo.Preset;
			GlobalSave.Instance.pvpIdx = plunderInfo.Idx;
		}
	}

    public void StartMap()
    {
        // A cleared ship cannot be started again, and no panels are hidden.
        if (IsClear)
            return;

        var worldmapnum = Scene.WorldmapScene.Instance.curWorldmapNum;
        var worldmap = TableDataManager.GetMetadata<Metadata.WorldMap>(worldmapnum);

        //먼저 정보를 세이브에 넣는다.
        GlobalSave.Instance.pvpRegion = worldmap.Region;

        // pvpInfo is checked before meta, so a ship with both set starts PvP; the PvP branch also
        // stores level, preset and index in GlobalSave for the battle.
        if (pvpInfo != null)
        {
            //pvp
            GlobalSave.Instance.pvpEnemyLevel = pvpInfo.Level;
            GlobalSave.Instance.pvpShipData = pvpInfo.Preset;
            GlobalSave.Instance.pvpIdx = pvpInfo.Idx;

            UIManager.Instance.Show<UI.BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, pvpInfo, OnStartPvp);
        }
        else if (meta != null)
        {
            //npc

            UIManager.Instance.Show<UI.BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, meta);
        }

        // Both panels are hidden whichever branch ran, even when neither pvpInfo nor meta is set.
        UIManager.Instance.Hide<UI.WorldMapPanel>();
        UIManager.Instance.Hide<UI.ResourcePanel>();
    }
}
