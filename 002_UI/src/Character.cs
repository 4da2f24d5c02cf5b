/*
 * Runs one pooled combat unit that stands on a graph of navigation sectors. Init copies card data
 * into stats, builds the Spine skeletons, registers with CharacterManager and adds skills. After
 * that, FixedUpdate drives the unit each tick in a fixed order: animation choice, death fade, UI,
 * sector lookup, jump and flight physics, flocking speed, pending stat refreshes, skills, status
 * effects, targeting AI and finally movement. Melee units close in along A* sector paths and trade
 * paired Hit events on contact, while ranged units stand still and fire whenever a timer fills.
 * Every HP change goes through an HPEvent that status effects and skills may alter or cancel
 * before Process applies damage, push and death callbacks. Removals of skills and effects are
 * queued and flushed late in the tick, and Destroy resets state before handing the object back to
 * CharacterPool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Spine.Unity;
using Spine;


/// <summary>
/// Implements Util.AStar.CharacterInterFace by handing A* this unit's own openedList and closedList
/// through GetOpenedList and GetClosedList, so searches for different characters use separate
/// scratch lists. Util.AStar.CleanList(this) is called before each search and again in Destroy.
/// </summary>
public class Character : ObjInterface, Util.AStar.CharacterInterFace
{
    #region [Variable]
    [SerializeField]
    protected const float DefaultRange = 5.0f;
    /// <summary>
    /// Ground tolerance. UpdateJump computes gap as curGroundPos.y minus the unit's y and treats
    /// the unit as standing while gap stays above this value, so feet up to 0.1 above the ground
    /// still count as grounded. ShowHPText reuses the value as the lower bound of its random
    /// vertical text offset.
    /// </summary>
    protected const float fConst_GroundL = -0.1f;

    // enums, compare
    public enum TextEffectType { Normal, Low, High ,Inc}

    /// <summary>
    /// Shared sorters, created once for the class rather than per unit. PowerCompare orders
    /// ascending by display attack plus display HP; XPosCompare orders ascending by current world
    /// x.
    /// </summary>
    public static PowerComparer PowerCompare = new PowerComparer();
    public static XPosComparer XPosCompare = new XPosComparer();
    
    /// <summary>
    /// Copied from the schema data in Init and zeroed in Destroy, so an instance sitting in the
    /// pool reports UID 0.
    /// </summary>
    [SerializeField]
    private int UID;
    
    // -------------------------------------------------------
    public Data.Card Data; // Meta 데이터 + Schema + 가공된 데이터 계산domain..

    // Temp Datas
    public Metadata.Card metadata;
    /// <summary>
    /// Both metadata and schemaData are taken from Data in Init. metadata supplies class, stance,
    /// range, skeleton names and skill slots, and the combat code reads it throughout.
    /// </summary>
    public Schema.Data.Character schemaData;
    // -------------------------------------------------------

    private bool prevArrive = false;

    /// <summary>
    /// Post-landing pause. FireLanding sets it to 6 and FixedUpdate subtracts 0.2 per tick while it
    /// is positive, so AI and walking stay off for about 30 ticks. Meanwhile UpdateAnimation plays
    /// LandingEND and PushCalc caps the unit's push weight at 0.1.
    /// </summary>
    public float LandingWaitTime = 0.0f;
    /// <summary>
    /// Death fade budget. Dead sets it to 6; each dead tick subtracts 0.4 and sets alpha to
    /// liveTime × 0.06, so the first dead tick shows alpha 0.336. Destroy runs on about the 16th
    /// tick, once the value drops below zero.
    /// </summary>
    private float liveTime = 0.0f;
    /// <summary>
    /// Movement speed for the current tick. UpdateFlocking rebuilds it from Speed every tick,
    /// UpdateMove steps flockingSpeed × 0.04 per tick, and the next tick's UpdateAnimation scales
    /// playback by it.
    /// </summary>
    protected float flockingSpeed = 0.0f;

    // optimize
    public bool IsLive = true;

    #region Character State
    /// <summary>
    /// Disable counters, zeroed and recounted by StateReset. Each active status effect with the
    /// matching flag adds one, and every reader tests for a value above zero, so overlapping
    /// effects stack and the behaviour comes back only when none remain. MermaidOn is not rebuilt
    /// by StateReset.
    /// </summary>
    public int DiableBeHit = 0;
    public int DiableDoHit = 0;
    public int SpineAnimDisable = 0;
    public int SkillDisable = 0;
    public int MoveDisable = 0;
    public int AIDisable = 0;
    public int EngageDisable = 0;
    public int JumpDisable = 0;
    public int DiableUpdateFace = 0;
    public int TeamSearchDisable = 0;
    public int MermaidOn = 0;


    /// <summary>
    /// Uses the same counting rule; while it is above zero, UpdateDisplay keeps every skeleton
    /// renderer disabled.
    /// </summary>
    public int DisplayDisable = 0;
    /// <summary>
    /// Filled by StateReset from effects that name a fixed animation. UpdateAnimation plays the
    /// first non-empty entry instead of its own choice.
    /// </summary>
    public List<string> FixSpineAnim = new List<string>();
    public List<float> FixAlpha = new List<float>();
    /// <summary>
    /// Effect types this unit bounces back. AddStatusEffect redirects such a type to the caster
    /// instead of applying it here. StateReset rebuilds the list without duplicates.
    /// </summary>
    public List<Type> StatusReflections = new List<Type>();

    /// <summary>
    /// Class-advantage display values, reset in Destroy.
    /// </summary>
    private bool IsAdvantageShaderOn = false;
    private Vector2 advantageOffset = Vector2.zero;
    private Vector2 advantageScale = new Vector2(1.0f, 0.1f);
    #endregion

    #region Pushing
    /// <summary>
    /// Separation timer. UpdateFlocking adds 0.04 on each qualifying tick and runs one push check
    /// once the value passes 1, which is every 26th tick.
    /// </summary>
    private float flockingPushTime = 0.0f;
    #endregion

    // TargetTest
    public int AutoTargetPoint = 0; // 1은 최대 적선, -1은 최대 아군선

    /// <summary>
    /// Fishing flags read by AIFishingModeUpdate. While IsFishingMode is set, the target-free
    /// branch of FixedUpdate drives the fishing animation cycle each tick.
    /// </summary>
    public bool IsFishingMode = false;
    public bool FishingModeIsFishing = false;

    /// <summary>
    /// Fishing animation cycle: AIFishingModeFishingStart enters Finish, which leads to Start and
    /// then back to the looping Fishing state.
    /// </summary>
    enum FishingModeStateType
    {
        Start,
        Fishing,
        Finish,
    }
    private FishingModeStateType fishingModeState = FishingModeStateType.Fishing;

    #region Ai
    /// <summary>
    /// Current opponent, or null. FixedUpdate drops it when its object is inactive or it is on this
    /// unit's team. The interaction methods drop it when it becomes unreachable or engage-disabled.
    /// </summary>
    public Character Target;
    /// <summary>
    /// PrevAi is the mode GoDesirePos returns to once the desire position is reached or a target
    /// appears. SetCurAi writes both fields so that this return lands on the same mode.
    /// </summary>
    public Enums.CardMeta.AI CurAi = Enums.CardMeta.AI.Stay;
    protected Enums.CardMeta.AI PrevAi = Enums.CardMeta.AI.Stay;

    // military ai
    public Enums.CardMeta.Stance curStance = Enums.CardMeta.Stance.Melee;
    /// <summary>
    /// Overwritten by InitStat and CalcStatus as the metadata range, cast to int, × 0.1, then × 1.7
    /// for player units or in PvP. Status effects add to it after that.
    /// </summary>
    public float RangeAttackRadius = 4.0f;
    /// <summary>
    /// Shot interval in timer units. UpdateTargetRangeAttacking adds Speed × 2 per tick to
    /// rangeAttackTime and fires once that passes the larger of this value and 10.
    /// </summary>
    public float RangeAttackPeriod = 100.0f;
    /// <summary>
    /// True while a ranged unit stands and fires. UpdateTargetRangeInteraction sets it once the
    /// target is in range. It is cleared when the target leaves 1.2 × RangeAttackRadius, during a
    /// smart retreat, or when SetTarget receives null.
    /// </summary>
    public bool rangeAttacking = false;
    private float rangeAttackTime = 0.0f;
    /// <summary>
    /// Counter; while it is at least 1, a ranged unit whose target is within 2 units steps back
    /// between shots. StateReset rebuilds it from effects, and SetCurTeam adds one.
    /// </summary>
    public int smartRangeAi = 0;

    // optimize
    private List<NaviSector> openedSector = new List<NaviSector>();
    /// <summary>
    /// Scratch list returned by SearchEnemyLine. It is cleared and refilled on every call, so
    /// callers must use it at once and never keep it.
    /// </summary>
    private List<Character> characterList = new List<Character>();
    #endregion

    #region Ai-wander
    /// <summary>
    /// wanderTime grows by 0.2 per wander call and sends the unit home once it passes 6. waitTime
    /// is an idle countdown in the same units.
    /// </summary>
    protected float wanderTime = 0.0f;
    protected float waitTime = 0.0f;
    private bool wanderLeft = true;
    #endregion

    #region Ai-stay
    /// <summary>
    /// Spawn point used by Wander and ReturnHome. It is set in Init, in ResetHomePosForced, and on
    /// the first sector entry after resetHome is raised.
    /// </summary>
    [SerializeField] protected Vector2 HomePos = new Vector2();
    protected bool resetHome = true;
    #endregion

    #region Ai-Search
    /// <summary>
    /// Shared scan timer. UpdateAI's ranged branch adds 0.1 per call and UpdateSearchNearEnemy adds
    /// 0.2, and each resets it to 0 when it fires. InitPath seeds it randomly so units do not all
    /// scan on the same tick.
    /// </summary>
    protected float searchTime = 0.0f;
    protected Vector2 desirePos = new Vector2();

    /// <summary>
    /// A* step budget for the Search modes. Each miss adds 20 up to the maximum and a hit resets it
    /// to the default, e.g. 50, 70, 90, 110, 130, 150, 150 across six misses.
    /// </summary>
    private int AISearchStepDefault = 50;
    private int AISearchStepMax = 150;

    [SerializeField]
    private int CurAISearchStep = 50;

    /// <summary>
    /// Search throttle. Each call adds 0.04 and a search runs once the value reaches the gap of 1,
    /// which is every 25 calls. Starting at 5 lets the first calls run at once.
    /// </summary>
    private float Search_SafeTime = 5.0f;
    private float Serach_SafeGap = 1.0f;
    #endregion

    #region Ai-Range
    /// <summary>
    /// Extra degrees added to the back-arm pose: longGunAdd for Rifle, bigGunAdd for HeavyGun.
    /// anotherArm is the base front-arm angle for Rifle. DestroyAi restores these defaults.
    /// </summary>
    [SerializeField]
    private float longGunAdd = 30.0f;
    [SerializeField]
    private float bigGunAdd = 40.0f;
    [SerializeField]
    private float anotherArm = 100.0f;
    /// <summary>
    /// Smoothed aim angle in degrees, eased toward the target angle on each firing tick.
    /// </summary>
    private float prevRot = 0.0f;

    /// <summary>
    /// Cooldown for the smart-range step back. It grows by 0.04 per tick and must exceed 1, so at
    /// most one step every 26 ticks.
    /// </summary>
    private float cooltimeSmartMove = 0.0f;
    #endregion

    #region Display
    /// <summary>
    /// Mirrors the main skeleton's flipX; curFaceDir holds the same fact as -1 or 1.
    /// </summary>
    [SerializeField] public bool IsFlip = false;
    /// <summary>
    /// Tool skeletons created by EqipTool, keyed by skeleton data name so re-equipping reuses and
    /// re-enables the existing one. Cleared in DestroyDisplay.
    /// </summary>
    private SortedList<string, SkeletonAnimation> toolSkeltons = new SortedList<string, SkeletonAnimation>();
    [SerializeField] public SpineObject spineCharcter = new SpineObject();
    /// <summary>
    /// characterSkelleton is the main body. weaphonSkelleton is the default weapon and the source
    /// of muzzle bone positions. equipedSkelleton is whichever sub-skeleton is shown now, either
    /// the weapon or a tool.
    /// </summary>
    [SerializeField] private SkeletonAnimation characterSkelleton;
    [SerializeField] private SkeletonAnimation weaphonSkelleton;
    [SerializeField] private SkeletonAnimation equipedSkelleton;
    [SerializeField] public Guage guage;
    /// <summary>
    /// Last renderer state applied by UpdateDisplay, so renderers are toggled only when
    /// DisplayDisable crosses zero.
    /// </summary>
    private bool isDisplay = true;

    /// <summary>
    /// Public flag; while true, UpdateAnimation skips its automatic choice. FixedUpdate clears it
    /// right after UpdateAnimation has read it, so one setting affects one tick.
    /// </summary>
    public bool passAniChange = false;
    /// <summary>
    /// True from ForcedAnimation or PlaySameAnimation until Spine reports completion through
    /// CompleteDelegate. While it is set, UpdateAnimation, UpdateMove and free-mode AI do nothing.
    /// </summary>
    protected bool forcedAnimation = false;

    /// <summary>
    /// Kills credited through OnKill. For player units it is shown on the kill-streak effect; reset
    /// in Destroy.
    /// </summary>
    private int killCount = 0;
    #endregion

    #region Event
    /// <summary>
    /// Reusable event returned by Hit, RangeHit and DecHP(MapObject). It never enters the static
    /// HPEvent pool, so Process does not recycle it. Calling one of those methods again before
    /// Process overwrites the pending values.
    /// </summary>
    private HPEvent mainHPEvent = new HPEvent();

    #endregion

    #region Skill
    /// <summary>
    /// removedSkills is a queue. RemoveSkill adds to it and CheckRemoveSkill removes those entries
    /// from skills after the update loops, so skills is never shrunk while it is being iterated.
    /// </summary>
    public List<Skill.BaseSkill> skills = new List<Skill.BaseSkill>();
    public List<Skill.BaseSkill> removedSkills = new List<Skill.BaseSkill>();
    #endregion
    #region StatusEffect
    /// <summary>
    /// Active-effect counters used by CheckAddable and IsState. One is keyed by metadata id, the
    /// other by the type-name string from Type.ToString().
    /// </summary>
    public SortedList<int, int> StatusMetaCounterList = new SortedList<int, int>();
    public SortedList<string, int> StatusTypeCounterList = new SortedList<string, int>();
    public List<StatusEffect.StatusEffect> StatusEffectList = new List<StatusEffect.StatusEffect>();
    /// <summary>
    /// RemovedStatusEffects queues entries for CheckRemoveStatusEffect; StatusRegist lists types
    /// that CheckAddable always refuses.
    /// </summary>
    public List<StatusEffect.StatusEffect> RemovedStatusEffects = new List<StatusEffect.StatusEffect>();
    public List<Type> StatusRegist = new List<Type>();
    #endregion


    #region FreemodeAi
    [SerializeField]
    private FreeModeAIInterface curFreeAI = null;
    private bool[] onFreemodeAI = new bool[(int)FreemodeAI.Max];
    [SerializeField]
    private float AdvantageCooltime = 300.0f;
    /// <summary>
    /// CoolTimer grows by 0.1 per free-mode tick while no free AI is running. Above
    /// AdvantageCooltime (300, about 3000 ticks) a dance starts.
    /// </summary>
    [SerializeField] private float CoolTimer = 0.0f;
    /// <summary>
    /// Cooldown for UpdateCToC, grown by 0.1 per tick. A check runs only once it reaches
    /// CtoCCoolTimeMax, 40, which is 400 ticks.
    /// </summary>
    private float CtoCCoolTimeMax = 40.0f;
    private float CToCCoolTime = 0.0f;
    /// <summary>
    /// Raised by SetCautionState; it speeds flocking by 1.2 and makes the walking animations use
    /// Run.
    /// </summary>
    private bool CautionState = false;
    /// <summary>
    /// Cleared by FreemodeAiOff and re-enabled only by InitFreemodeAI.
    /// </summary>
    private bool FreemodeAIOn = true;
    /// <summary>
    /// Mode written into CurAi on each free-mode tick when no free AI is running.
    /// </summary>
    private Enums.CardMeta.AI defaultFreeAi = Enums.CardMeta.AI.Wander;
    /// <summary>
    /// Emote timer, grown by 0.1 per tick; an emote is attempted once it passes randEmoteCheckTime
    /// (1200).
    /// </summary>
    private float randEmoteTime = 0.0f;
    private float randEmoteCheckTime = 1200.0f;
    /// <summary>
    /// Kind of free AI a unit reports while one is running; UpdateCToC looks for Dancing on
    /// neighbours.
    /// </summary>
    public enum FreemodeAI
    {
        Unknown = 0,
        Fishing = 1,
        Dancing = 2,
        Emote = 3,
        Salute = 4,
        Drinking = 5,
        Max
    }
    #endregion
    #region Navi
    /// <summary>
    /// SIDE walks along the ground, CROSS moves freely between levels, and UNKNOWN marks a unit
    /// without a usable sector. The path code chooses the value from the next sector on the route.
    /// </summary>
    [SerializeField]
    private Enums.Navi.MoveType moveType = Enums.Navi.MoveType.SIDE;
    /// <summary>
    /// World point UpdateMove heads for; SetNextDirection also raises moveOn.
    /// </summary>
    [SerializeField] protected Vector2 nextDirection = new Vector2();
    /// <summary>
    /// Set by UpdateMove on reaching nextDirection. The path methods only re-plan across sectors
    /// while it is true.
    /// </summary>
    [SerializeField] public bool IsArrive = true;
    /// <summary>
    /// Velocity integrated by UpdateJump: each tick the position moves by pushVector × 0.04 and y
    /// loses 1 as gravity.
    /// </summary>
    [SerializeField] protected Vector2 pushVector = new Vector2();
    /// <summary>
    /// True while UpdateMove still has a destination; cleared on arrival.
    /// </summary>
    protected bool moveOn = false;

    public int curFaceDir = 1; // 1 or -1
    /// <summary>
    /// True on any tick UpdateJump finds the unit airborne or snapping to ground. It blocks the AI
    /// branch and stops walking animation playback.
    /// </summary>
    protected bool isJump = false;
    /// <summary>
    /// Ground contacts in the current bounce. Damping grows with it, and it resets when the bounce
    /// dies out.
    /// </summary>
    private int jumpCnt = 0;

    // optimize
    private List<Util.AStar.SAStarData> openedList = new List<Util.AStar.SAStarData>();
    /// <summary>
    /// A* scratch lists, one pair per character, handed out through the AStar interface.
    /// </summary>
    private List<Util.AStar.SAStarData> closedList = new List<Util.AStar.SAStarData>();

    // path
    protected NaviSector curSector;
    /// <summary>
    /// Ground point beneath the unit, found by UpdateSector. A y of -8 means no ground was found;
    /// -10 is set by Dead.
    /// </summary>
    public Vector2 curGroundPos = new Vector2();
    /// <summary>
    /// cur GroundPos for range attack
    /// </summary>
    public Vector2 curGroundPosforRange = new Vector2();

    /// <summary>
    /// First stage the unit stood on. While flying, UpdateSector and UpdateJump refuse to land it
    /// back on this stage outside Colosseum and Arena.
    /// </summary>
    protected NaviStage orignNaviStage;

    /// <summary>
    /// IsCollusion uses a circle of radius 0.8 centred 0.5 above the feet; UpdateHitCheck compares
    /// the same radius against the feet-to-feet distance.
    /// </summary>
    private float charHeight = 0.5f;
    private float collusionRadius = 0.8f;
    /// <summary>
    /// Copies of the current sector's end-point line types, refreshed on each sector change.
    /// </summary>
    public List<int> lineTypes1 = new List<int>();
    public List<int> lineTypes2 = new List<int>();
    /// <summary>
    /// Position cache for UpdateSector, which returns early while the transform has not moved.
    /// Other code sets it to zero or -9999 to force the next lookup.
    /// </summary>
    protected Vector3 vPrevPos = Vector3.zero;
    #endregion
    #region Stat
    /// <summary>
    /// Working stats. InitStat and CalcStatus rebuild them from Data and then add each active
    /// effect's modifiers, so they are never adjusted in place.
    /// </summary>
    public int Level = 1;
    public float CurHp, MaxHp;
    /// <summary>
    /// MaxHp before the latest CalcStatus, used to carry CurHp over when MaxHp changes.
    /// </summary>
    private float lastMaxHP;
    public float Attack;
    public float Defence;
    public float Size = 1.0f;
    public float Speed;
    public float Push;
    public float Weight;
    public float LandingImpactRange;
    public float LandingImpactToHight;
    public float LandingImpactToSame;
    public float LandingImpactToLow;
    public float DecHpRate;
    public float InHpRate;
    #endregion

    [SerializeField]
    private Enums.Pirate.Team CurTeam = Enums.Pirate.Team.Enemy;

    /// <summary>
    /// Set by OnPrisionState; while it is true, UpdateJump returns at once, so the unit neither
    /// falls nor gets knocked around.
    /// </summary>
    public bool isPrision = false;

    /// <summary>
    /// Random roll from InitStat; its parity picks Flying or Flying2 while the unit is airborne.
    /// </summary>
    private int randAnimationType = 0;

    /// <summary>
    /// True from OnFire until landing. While it is set, skills pause, incoming pushes are cancelled
    /// and ground probes behave differently.
    /// </summary>
    protected bool IsFiring = false;

    /// <summary>
    /// Lets pushes cross the edges of cabin and IsSafeArea sectors; cleared on each ground bounce.
    /// </summary>
    public bool IsUseSpring = false;

    /// <summary>
    /// X coordinate a super shot must pass before UpdateJump starts probing for ground.
    /// </summary>
    public Vector2 fireTargetPos = new Vector2();

    /// <summary>
    /// Set by OnFireSuper after OnFire, because SetPushVector clears it. Any later SetPushVector or
    /// landing clears it again.
    /// </summary>
    public bool SuperFlying = false;

    /// <summary>
    /// Requests that UpdateStatus consumes on the next live combat tick: RefreshStatus recomputes
    /// stats and RefreshState recounts the disable flags.
    /// </summary>
    public bool RefreshStatus = false;
    public bool RefreshState = false;
    #endregion

    #region [Funtion]
    public void SetUID(int uid)
    {
        UID = uid;
    }
    public int GetUID()
    {
        return UID;
    }

    void Start()
    {
    }
    /// <summary>
    /// Order matters: stats first, then the display (a failure aborts before any registration),
    /// then path, free-mode AI, skills, home point and registration, with OnEnter last so effects
    /// and skills see the finished unit. On failure it returns false after sending the object back
    /// to the pool.
    /// </summary>
    public bool Init(Data.Card data, bool instantLoad = false)
    {
        AutoTargetPoint = 0;
        transform.localScale = Vector3.one;
        IsLive = true;
        this.Data = data;
        UID = data.schemadata.UID;
        metadata = this.Data.metadata;
        schemaData = this.Data.schemadata;

        InitStat();
        // Fails only in instant-load mode when metadata names no skeleton.
        if (!InitDisplay(instantLoad))
        {
            Util.Debug.LogError("CouldnotInitCharacter(displayInit) UID:" + schemaData.UID + " ID:" + schemaData.Id);
            Destroy();
            return false;
        }
        InitPath();
        InitFreemodeAI();
        InitSkill();

        // Home and walk target start at the spawn point, so the unit stands still until the AI
        // moves it.
        HomePos = nextDirection = GetWorldPos();
        CharacterManager.Instance.RegisterCharacter(this);

        // Seeds the speed because the first UpdateAnimation runs before UpdateFlocking and needs a
        // value.
        flockingSpeed = Speed;

        curStance = metadata.Stance;
        // Ranged units get the RangeAttack effect only inside the in-game scene.
        if (curStance == Enums.CardMeta.Stance.Range && Scene.InGameScene.Instance != null)
        {
            AddStatusEffect(typeof(StatusEffect.RangeAttack));
        }
        OnEnter();
        return true;
    }
    /// <summary>
    /// Tears down in this order: leave the manager and the A* lists, zero the simple fields, reset
    /// each subsystem, reset the display, then return the object to CharacterPool. It is reached
    /// from a failed Init, from the end of the death fade, and from outside callers.
    /// </summary>
    public void Destroy()
    {
        if (CharacterManager.Instance != null)
        {
            CharacterManager.Instance.RemoveCharacterObject(this);
        }
        Util.AStar.CleanList(this);

        transform.localScale = Vector3.one;
        guage.transform.localScale = Vector3.one;
        UID = 0;
        prevArrive = false;
        LandingWaitTime = 0f;
        liveTime = 0f;
        flockingSpeed = 0f;
        flockingPushTime = 0f;
        IsLive = false;
        IsAdvantageShaderOn = false;
        advantageOffset = Vector2.zero;
        advantageScale = new Vector2(1.0f, 0.1f);

        DestroyAi();
        killCount = 0;
        DestroyMove();
        DestroyPath();
        DestroyStatus();
        DestroyStatusEffect();
        Destroy_EventSkill();
        Destroy_EventStatusEffect();
        DestroyDisplay();

        // OnFire disables this collider during flight; it is re-enabled here for the next use.
        AddedCollider.enabled = true;
        disposeType = Enums.MapObj.DisposeType.Bottom;
        isMaptool = false;

        if (boxCollider_Maptool != null)
        {
            Destroy(boxCollider_Maptool.gameObject);
            boxCollider_Maptool = null;
        }

        // Hands the object back to CharacterPool with a delay argument of 0; a later Init prepares
        // it again.
        CharacterPool.Instance.Dealloc(this.gameObject, 0.0f);
    }

    /// <summary>
    /// Colours the gauge of enemy-team units by how the player's loaded cannon class fares against
    /// this unit's class. Leaves early outside the game scene or when there is no cannon, and
    /// clears the display when the cannon is empty or this unit is dead.
    /// </summary>
    private void UpdateShowClassAdvantage()
    {
        // 러프 연출은 아군선 적대 캐릭터들이 다 한다.
        if (CurTeam != Enums.Pirate.Team.Enemy)
        {
            return;
        }

        if (Scene.InGameScene.Instance == null)
        {
            return;
        }

        CharacterCannon cannon = Scene.InGameScene.Instance.myShip.CharacterCannon;
        if (cannon == null)
        {
            return;
        }

        if (!cannon.IsLoaded || !IsLive)
        {
            advantageOffset = Vector2.zero;
            guage.OffClassAdvantage();
            return;
        }


        float coef = 1.0f;

        // Rate from CalcAttacRate with the cannon class as attacker; the gauge colour follows it.
        coef = Util.Math.CalcAttacRate(cannon.GetLoadedClassType(), metadata.Class);
        guage.UpdateAdvantageColor(coef);
    }

    // Character Main Update :)
    void FixedUpdate()
    {
        // Update Animation
        UpdateAnimation(flockingSpeed);
        // UpdateAnimation runs first, even for dead or map-tool units, using the previous tick's
        // flockingSpeed. passAniChange is cleared right after, and prevArrive records IsArrive
        // before this tick's movement, so UpdateAnimation needs two arrived ticks in a row before
        // it plays Stay.
        passAniChange = false;
        prevArrive = IsArrive;

        // return when maptool
        if (isMaptool)
        {
            // A unit placed in the map tool is marked arrived and gets no physics, AI or movement.
            IsArrive = true;
            return;
        }


        // return when dead
        if (IsLive == false)
        {
            // A dead unit leaves its sector and stage so that searches and flocking stop seeing
            // it.
            if (curSector != null)
            {
                curSector.Remove(this);
                curSector.parentStage.RemoveCharacterInNaviStage(this);
                curSector = null;
            }

            // Detached from the stage transform so the falling body no longer moves with the ship.
            this.transform.parent = null;
            liveTime -= 0.4f;

            if (liveTime < 0.0f)
            {
                Destroy();
                return;
            }
            spineCharcter.SetAlpha(liveTime * 0.06f);
            // The body keeps drifting on pushVector, with gravity of 1 per tick, while it fades.
            transform.Translate(pushVector * 0.04f);
            pushVector.y -= 1.0f;
            return;
        }

        // check dead
        if (CurHp <= 0)
        {
            // Reached only when HP is zero but Dead has not run yet, e.g. after SetHP. The +3.9
            // adds a small upward hop to the death fall.
            pushVector.y += 3.9f;
            Dead();
            return;
        }


        // Update ui
        UpdateShowClassAdvantage();
        UpdateDisplay();
        // While flying, the ground probe starts at the unit's own height instead of 0.3 above it.
        UpdateSector(!IsFiring);

        // jump
        UpdateJump();

        // flocking movement
        UpdateFlocking();

        //isCombat
        bool isStopCombat = false;
        // StopCombat freezes combat: only walking continues, while skills, effects, AI and the
        // removal queues wait.
        if (Scene.InGameScene.Instance != null)
        {
            isStopCombat = Scene.InGameScene.Instance.StopCombat;
        }
        if (isStopCombat)
        {
            UpdateMove();
        }
        else
        {
            // Update skill state
            UpdateStatus();

            // update skills
            if (!IsFiring)
            {
                // Skills do not tick while the unit is flying.
                UpdateSkill();
            }

            // update status effect
            UpdateStatusEffect();

            // AI
            if (AIDisable <= 0)
            {
                // Land
                if (LandingWaitTime <= 0.0f && !isJump)
                {
                    // has target
                    if (Target != null)
                    {
                        // An inactive target has been pooled or hidden, so it is dropped before
                        // the other checks.
                        if (Target.gameObject.activeSelf == false)
                        {
                            Target = null;
                        }

                        // me Team == target Team
                        if (Target != null)
                        {
                            if (TeamSearchDisable <= 0)
                            {
                                // Same-team targets are dropped unless TeamSearchDisable lets this
                                // unit attack allies.
                                if (Target.GetCurTeam() == GetCurTeam())
                                {
                                    Target = null;
                                }
                            }
                        }

                        // Having a target overrides a pending GoDesirePos, and the earlier mode
                        // comes back.
                        if (CurAi == Enums.CardMeta.AI.GoDesirePos)
                        {
                            CurAi = PrevAi;
                        }

                        if (EngageDisable <= 0)
                        {
                            // Rescans every 20 calls (0.2 per call against a period of 4) for a
                            // nearer enemy around this unit.
                            UpdateSearchNearEnemy(4.0f);
                        }

                        // target == null
                        if (Target == null)
                        {
                            // Returning here also skips UpdateMove and the removal flushes below,
                            // so queued removals wait for a later tick.
                            return;
                        }

                        if (curStance == Enums.CardMeta.Stance.Range)
                        {
                            UpdateTargetRangeInteraction();
                        }
                        else
                        {
                            UpdateTargetInteraction();
                        }
                    }
                    else
                    {
                        // With no target: the fishing cycle, then free-mode idling, then the
                        // normal AI mode.
                        AIFishingModeUpdate();
                        UpdateFreeModeAI();
                        UpdateAI();
                    }
                    // move
                    UpdateMove();
                }
                else
                {
                    // Reached during the landing pause or while airborne. An airborne ranged unit
                    // with a target still runs its firing logic. The pause counts down by 0.2 per
                    // tick.
                    if (LandingWaitTime <= 0.0f && Target != null && curStance == Enums.CardMeta.Stance.Range)
                    {
                        UpdateTargetRangeInteraction();
                    }
                    LandingWaitTime -= 0.2f;
                }
            }
            // check remove skills (skills can be removed when update is)
            CheckRemoveSkill();

            // check remove status effects (skills can be removed when update is)
            CheckRemoveStatusEffect();
        }
    }

    /// <summary>
    /// In ground mode during the walk phase, speed scales with distance to the walk target: × 3.5
    /// beyond 4, × 1.5 beyond 2, unchanged from 1 to 2, and × the distance under 1, so at 0.5 the
    /// unit moves at half speed and slows into place. Otherwise caution × 1.2 and engage-disable ×
    /// 1.3 apply, each teammate almost straight ahead compounds another factor, and then the
    /// separation push runs.
    /// </summary>
    private void UpdateFlocking()
    {
        flockingSpeed = Speed;

        if (Scene.InGameScene.Instance != null &&
            Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Ground &&
            Scene.InGameScene.Instance.groundState == Scene.InGameScene.GroundBattleState.Walk)
        {
            Vector2 direction = nextDirection - GetWorldPos();
            if (direction.magnitude > 1.0f)
            {
                if (direction.magnitude > 4.0f)
                {
                    flockingSpeed *= 3.5f;
                }
                else if (direction.magnitude > 2.0f)
                {
                    flockingSpeed *= 1.5f;
                }
            }
            else
            {
                flockingSpeed *= direction.magnitude;

            }
            return;
        }

        if (CautionState)
        {
            flockingSpeed *= 1.2f;
        }
        if (EngageDisable > 0)
        {
            flockingSpeed *= 1.3f;
        }

        if (curSector == null)
        {
            return;
        }
        Vector2 myd = GetNextDirection() - GetWorldPos();
        // Normalised heading. When nextDirection equals the position this stays zero, so no dot
        // test passes.
        myd.Normalize();

        for (int i = 0; i < curSector.listCharcter.Count; ++i)
        {
            Character tempCharacter = curSector.listCharcter[i] as Character;

            if (tempCharacter == null)
                continue;

            if (tempCharacter == this)
                continue;

            if (tempCharacter.CurTeam == CurTeam)
            {
                Vector2 targetd = tempCharacter.GetWorldPos() - GetWorldPos();
                targetd.Normalize();

                float dot = Vector2.Dot(myd, targetd);
                // A dot above 0.96 means the teammate lies within about 16 degrees of the heading.
                // When the x heading points toward that teammate, speed is multiplied by 0.9,
                // otherwise by 1.1. Factors compound: two teammates ahead give 0.81.
                if (dot > 0.96f)
                {
                    if (GetWorldPos().x < tempCharacter.GetWorldPos().x)
                    {
                        if (myd.x < 0)
                        {
                            flockingSpeed *= 1.1f;
                        }
                        else
                        {
                            flockingSpeed *= 0.9f;
                        }
                    }
                    else
                    {
                        if (myd.x > 0)
                        {
                            flockingSpeed *= 1.1f;
                        }
                        else
                        {
                            flockingSpeed *= 0.9f;
                        }
                    }
                }
            }
        }

        // Separation runs while standing still on a side sector or while firing from range.
        if ((moveOn == false && curSector.GetMoveType() == Enums.Navi.MoveType.SIDE) || rangeAttacking)
        {
            flockingPushTime += 0.04f;

            if (flockingPushTime > 1.0f)
            {
                flockingPushTime = 0;
                Vector2 pushingVector = Vector2.zero;
                for (int i = 0; i < curSector.listCharcter.Count; ++i)
                {
                    Character sortedChar = curSector.listCharcter[i] as Character;

                    if (sortedChar == null)
                        continue;

                    if (sortedChar == this)
                        continue;

                    if (sortedChar.CurTeam == CurTeam)
                    {
                        // Teammates closer than 1 unit (squared distance under 1) add this unit's
                        // offset away from them.
                        Vector2 tempVec = GetWorldPos() - sortedChar.GetWorldPos();
                        if (tempVec.sqrMagnitude < 1.0f)
                        {
                            pushingVector += tempVec;
                        }
                    }
                }
                if (pushingVector != Vector2.zero)
                {
                    pushingVector.Normalize();
                    // Only the horizontal part is used, applied as a 0.006 nudge.
                    pushingVector.y = 0f;
                    transform.Translate(pushingVector * 0.006f);
                    Vector2 desiredPos = Vector2.zero;
                    // The offset (0, -100) makes GetSmartSector probe straight down from 0.3 above
                    // the unit.
                    desiredPos.y -= 100.0f;
                    Vector2 ground = new Vector2();
                    NaviSector temp = GetSmartSector(desiredPos, ref ground);
                    Vector3 tempSC = GetWorldPos() - ground;

                    // Undo the nudge if it left solid ground or put the ground more than 2 units
                    // away (squared 4).
                    if (tempSC.sqrMagnitude > 4f || temp == null)
                    {
                        transform.Translate(-pushingVector * 0.006f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Start waits until the START clip is no longer current and then loops Fishing. Finish waits
    /// until END is no longer current and then plays START at triple speed. The Fishing state
    /// re-forces the loop every tick.
    /// </summary>
    private void AIFishingModeUpdate()
    {
        if (IsFishingMode == false)
            return;

        switch (fishingModeState)
        {
            case FishingModeStateType.Start:
                if (spineCharcter.GetAnimationName() != "WorkAction_FishingSTART")
                {
                    ForcedAnimation("WorkAction_Fishing", true);
                    fishingModeState = FishingModeStateType.Fishing;
                }
                break;

            case FishingModeStateType.Fishing:
                ForcedAnimation("WorkAction_Fishing", true);
                break;

            case FishingModeStateType.Finish:
                if (spineCharcter.GetAnimationName() != "WorkAction_FishingEND")
                {
                    PlaySameAnimation("WorkAction_FishingSTART", false, 3.0f);
                    fishingModeState = FishingModeStateType.Start;
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Begins the cycle by playing END at triple speed; AIFishingModeUpdate continues from there.
    /// </summary>
    public void AIFishingModeFishingStart()
    {
        fishingModeState = FishingModeStateType.Finish;
        PlaySameAnimation("WorkAction_FishingEND", false, 3.0f);
    }

    // public functions
    public void SetCurAi(Enums.CardMeta.AI ai)
    {
        // Writing both fields keeps any later revert to PrevAi on the same mode.
        PrevAi = CurAi = ai;
    }
    public Enums.CardMeta.AI GetCurAi()
    {
        return CurAi;
    }
    public void ResetHomePos()
    {
        // Deferred: UpdateSector sets HomePos on the next sector entry.
        resetHome = true;
    }
    public void ResetHomePosForced()
    {
        // Immediate form: home and walk target both become the current spot.
        HomePos = nextDirection = GetWorldPos();
    }
    public void SetDesirePos(Vector2 pos)
    {
        // Remembers the current mode so that arrival or a new target can restore it.
        PrevAi = CurAi;
        CurAi = Enums.CardMeta.AI.GoDesirePos;
        desirePos = pos;
    }
    public void SetOnlyDesirePos(Vector2 pos)
    {
        // Both fields hold GoDesirePos, so arrival restores GoDesirePos itself and the unit keeps
        // pursuing desirePos.
        PrevAi = CurAi = Enums.CardMeta.AI.GoDesirePos;
        desirePos = pos;
    }
    public Vector2 GetDesirePos()
    {
        return desirePos;
    }
    /// <summary>
    /// Targeting itself clears the target, and null also stops range attacking. Setting the current
    /// target again does nothing, so OnEngageed fires once per change. It runs before Target is
    /// updated, so handlers still see the old target.
    /// </summary>
    public void SetTarget(Character target)
    {
        if (target == this)
        {
            Target = null;
            rangeAttacking = false;
            return;
        }

        if (target == null)
        {
            rangeAttacking = false;
        }

        if (Target == target)
        {
            return;
        }

        // event
        OnEngageed(target);

        Target = target;
    }

    /// <summary>
    /// ReturnHome waits until the quadtree is built and walks only when home is more than 1 unit
    /// away. Every mode other than the two search modes and GoDesirePos also scans for enemies
    /// afterwards.
    /// </summary>
    public virtual void UpdateAI()
    {
        switch (CurAi)
        {
            case Enums.CardMeta.AI.Stay:
                UpdateStay();
                break;
            case Enums.CardMeta.AI.Wander:
                UpdateWander();
                break;
            case Enums.CardMeta.AI.ReturnHome:

                // There is no navigation quadtree yet, so path queries cannot run.
                if (NaviManager.Instance != null)
                    if (NaviManager.Instance.GetIsBuildQuadTree() == false)
                        return;

                Vector2 gapVectorForStay = HomePos - GetWorldPos();

                if (gapVectorForStay.sqrMagnitude > 1f)
                {
                    UpdateGoArrivePos(HomePos);
                }
                break;
            case Enums.CardMeta.AI.Search:
                UpdateSearch();
                break;
            case Enums.CardMeta.AI.SearchAdvantage:
                UpdateSearchAdvantage();
                break;
            case Enums.CardMeta.AI.GoDesirePos:
                UpdateGoArrivePos(desirePos);
                break;
            case Enums.CardMeta.AI.Hover:
                UpdateHover();
                break;
        }

        if (CurAi != Enums.CardMeta.AI.Search
        && CurAi != Enums.CardMeta.AI.SearchAdvantage
        && CurAi != Enums.CardMeta.AI.GoDesirePos)
        {
            // Ranged scan every 5 calls (0.1 per call up to 0.5). Inside a cabin only neighbouring
            // sectors count and the path cost must be under RangeAttackRadius. On deck every
            // character counts, with a straight-line fallback inside the same radius.
            if (curStance == Enums.CardMeta.Stance.Range)
            {
                searchTime += 0.1f;
                if (searchTime >= 0.5f)
                {
                    searchTime = 0.0f;


                    if (GetCurSector().IsCabin())
                    {
                        // This local shadows the field but holds the same shared buffer.
                        List<Character> characterList = SearchEnemyLine();
                        SearchEnemyLength(characterList, RangeAttackRadius);
                    }
                    else
                    {
                        SearchEnemyLength(CharacterManager.Instance.CharacterList, RangeAttackRadius, false, RangeAttackRadius);
                    }
                }
            }
            else
            {
                // Melee units rescan every 5 calls through UpdateSearchNearEnemy.
                UpdateSearchNearEnemy(1.0f);
            }
        }
    }

    /// <summary>
    /// Candidates are the characters in neighbouring sectors plus the current target, so switching
    /// needs a strictly shorter path than the current one, within 5. SearchEnemyLength assigns only
    /// non-null picks, so Target can be null afterwards only if it was null before. The restore
    /// then calls SetTarget(null), which clears rangeAttacking.
    /// </summary>
    public virtual void UpdateSearchNearEnemy(float period)
    {
        searchTime += 0.2f;
        if (searchTime >= period)
        {
            searchTime = 0.0f;
            Character saveTarget = Target;
            List<Character> characterList = SearchEnemyLine();
            if (Target != null)
            {
                characterList.Add(Target);
            }
            SearchEnemyLength(characterList, 5.0f);

            if (Target == null)
            {
                SetTarget(saveTarget);
            }
        }
    }

    /// <summary>
    /// Stay does nothing by default; the method is virtual for derived types.
    /// </summary>
    public virtual void UpdateStay()
    {
    }

    /// <summary>
    /// Update when Ai = GoArrivePos
    /// </summary>
    /// <param name="ArrivePos"> Arrive Position in Ground </param>
    /// <returns> True when char is arrive </returns>
    public virtual bool UpdateGoArrivePos(Vector2 ArrivePos)
    {
        // Probes the sector under ArrivePos, from 0.01 above it to 100 below. If that is another
        // sector, it re-plans with A* only once the previous waypoint was reached, and returns
        // false. In the same sector it steers straight to ArrivePos.x, restores PrevAi and returns
        // true. A failed A* also restores PrevAi.
        if (curSector == null)
        {
            return false;
        }
        Vector2 ground = new Vector2();

        Vector2 ArrivePos2 = ArrivePos;
        ArrivePos2.y += 0.01f;
        Vector2 desiredPos = ArrivePos2;
        desiredPos.y -= 100.0f;

        NaviSector targetSec = NaviManager.Instance.GetCurMySectorWorldPos(ArrivePos2, desiredPos, ref ground);
        if (targetSec != curSector)
        {
            // can't move, because flock or calc path
            if (IsArrive == false)
            {
                return false;
            }

            Util.AStar.CleanList(this);
            Util.AStar.AStar_Sector(curSector, targetSec, this, GetWorldPos(), 200);
            Util.AStar.SAStarData result = Util.AStar.GetResult(targetSec, this);

            if (result != null)
            {
                Util.AStar.SAStarData nextSector = null;
                Util.AStar.SAStarData tempData = result;

                Util.AStar.SAStarData backResult = result;

                // Walks from the goal node back toward the start. It stops at the route's second
                // node, or when the unit already stands within 0.3 (squared 0.09) of the link
                // point into a node; in that case the node one step nearer the goal is used.
                while (tempData.pParent != null)
                {
                    if (tempData.pParent != null)
                    {
                        NaviPoint tempNaviPoint = tempData.pParent.pSector.GetNextPoint(tempData.pSector);
                        if (tempNaviPoint != null)
                        {
                            Vector3 sectorToCharVec = (tempNaviPoint.GetPos() + curSector.parentStage.GetWorldPos()) - GetWorldPos();
                            if (sectorToCharVec.sqrMagnitude < 0.09f)
                            {
                                tempData = nextSector;
                                break;
                            }
                        }

                        if (tempData.pParent.pParent == null)
                            break; // push + 1
                    }
                    nextSector = tempData;
                    tempData = tempData.pParent;

                    // debug :
                    tempData.pSector.DebugAstar = true;

                    // backResult moves to each node where the move type changes, so it ends on the
                    // goal-most node of the last same-type run the walk reached.
                    if (tempData.pSector.GetMoveType() != backResult.pSector.GetMoveType())
                    {
                        backResult = tempData;
                    }
                }

                if (tempData != null && tempData.pParent != null)
                {
                    Util.AStar.SAStarData tempResultSave = tempData;
                    moveType = tempData.pSector.GetMoveType();
                    // On a CROSS run, head for the far end of the whole run instead of stopping at
                    // each climbing sector.
                    if (moveType == Enums.Navi.MoveType.CROSS && backResult.pSector.GetMoveType() == moveType)
                    {
                        tempResultSave = backResult;
                    }
                    NaviPoint tempNaviPoint = tempResultSave.pParent.pSector.GetNextPoint(tempResultSave.pSector);
                    if (tempNaviPoint != null)
                    {
                        Vector2 dir = tempNaviPoint.GetPos() + curSector.parentStage.GetWorldPos();

                        Vector2 dis = GetWorldPos() - (tempNaviPoint.GetPos() + curSector.parentStage.GetWorldPos());
                        float absX = Mathf.Abs(dis.x);
                        float absY = Mathf.Abs(dis.y);
                        // If the waypoint is more than 1 off on both axes, walk horizontally at
                        // the current height first and switch to SIDE.
                        if (absX > 1f && absY > 1.0f)
                        {
                            dir.y = GetWorldPos().y;
                            moveType = Enums.Navi.MoveType.SIDE;
                        }

                        SetNextDirection(dir);
                    }
                }
            }
            else
            {
                CurAi = PrevAi;
            }
            return false;
        }
        else
        {
            // 같은섹터면 고치게 한다.
            if (IsArrive == true || GetMoveType() != Enums.Navi.MoveType.CROSS)
            {
                Vector2 dir = GetWorldPos();
                dir.x = ArrivePos.x;
                if (ground.y + 0.2f - targetSec.parentStage.transform.position.y > GetWorldPos().y)
                {
                    dir.y += 0.1f;
                }
                else
                {
                    dir.y -= 0.1f;
                    moveType = Enums.Navi.MoveType.SIDE;
                }

                SetNextDirection(dir);
            }

            CurAi = PrevAi;
            return true;
        }
    }
    /// <summary>
    /// Each idle moment burns waitTime at 0.2 per call. When it is spent, a roll below 20 starts a
    /// 16-unit pause (80 calls). After 6 units of wandering (30 calls) the unit walks home, and
    /// wanderTime resets once it arrives in the same sector. Otherwise each arrival picks a point
    /// 1.5 left or right, flipping side on a roll above 80.
    /// </summary>
    public virtual void UpdateWander()
    {
        if (curSector == null)
        {
            return;
        }

        if (IsArrive && moveType != Enums.Navi.MoveType.CROSS)
        {
            if (waitTime > 0f)
            {
                waitTime -= 0.2f;
                return;
            }
            else
            {
                int temp = Util.Random.IRange(0, 100);

                if (temp < 20)
                {
                    waitTime = 16f;
                }
            }
        }

        wanderTime += 0.2f;

        if (wanderTime > 6f)
        {
            if (UpdateGoArrivePos(HomePos))
            {
                wanderTime = 0f;
            }
        }
        else
        {
            if (IsArrive)
            {
                if (moveType == Enums.Navi.MoveType.CROSS)
                {
                    // Arriving after a climb switches back to walking.
                    moveType = Enums.Navi.MoveType.SIDE;
                }

                int temp = Util.Random.IRange(0, 100);

                if (temp > 80)
                {
                    wanderLeft = !wanderLeft;
                }

                Vector2 destination = GetWorldPos();

                Vector2 ground = new Vector2();

                if (wanderLeft)
                {
                    destination.x += 1.5f;
                }
                else
                {
                    destination.x -= 1.5f;
                }

                Vector2 desiredPos = destination;
                desiredPos.y += 0.2f;
                Vector2 checkPos = desiredPos;
                checkPos.y -= 100f;

                NaviSector sector = NaviManager.Instance.GetCurMySectorWorldPos(desiredPos, checkPos, ref ground);

                // A step is accepted only if the point lies in the current sector or in one linked
                // to it. Otherwise the side flips and the unit waits 6 units (30 calls).
                bool sectorCheck = false;
                for (int i = 0; i < curSector.linkedSectors.Count; i++)
                {
                    NaviSector lsec = curSector.linkedSectors[i];
                    if (sector == lsec)
                        sectorCheck = true;
                }
                if (curSector == sector)
                    sectorCheck = true;

                if (sectorCheck)
                {
                    SetNextDirection(destination);
                }
                else
                {
                    wanderLeft = !wanderLeft;
                    waitTime = 6f;
                }
            }
        }
    }
    /// <summary>
    /// Same as UpdateWander but without the return-home branch, so a hovering unit keeps pacing
    /// wherever it is. OnFire sets this mode.
    /// </summary>
    public virtual void UpdateHover()
    {
        if (curSector == null)
        {
            return;
        }

        if (IsArrive && moveType != Enums.Navi.MoveType.CROSS)
        {
            if (waitTime > 0f)
            {
                waitTime -= 0.2f;
                return;
            }
            else
            {
                int temp = Util.Random.IRange(0, 100);

                if (temp < 20)
                {
                    waitTime = 16f;
                }
            }
        }
        wanderTime += 0.2f;

        if (IsArrive)
        {
            if (moveType == Enums.Navi.MoveType.CROSS)
            {
                moveType = Enums.Navi.MoveType.SIDE;
            }

            int temp = Util.Random.IRange(0, 100);

            if (temp > 80)
            {
                wanderLeft = !wanderLeft;
            }

            Vector2 destination = GetWorldPos();
            Vector2 ground = new Vector2();

            if (wanderLeft)
            {
                destination.x += 1.5f;
            }
            else
            {
                destination.x -= 1.5f;
            }

            Vector2 desiredPos = destination;
            desiredPos.y += 0.2f;
            Vector2 checkPos = desiredPos;
            checkPos.y -= 100f;

            NaviSector sector = NaviManager.Instance.GetCurMySectorWorldPos(desiredPos, checkPos, ref ground);

            bool sectorCheck = false;
            for (int i = 0; i < curSector.linkedSectors.Count; i++)
            {
                NaviSector lsec = curSector.linkedSectors[i];
                if (sector == lsec)
                    sectorCheck = true;
            }
            if (curSector == sector)
                sectorCheck = true;

            if (sectorCheck)
            {
                SetNextDirection(destination);
            }
            else
            {
                wanderLeft = !wanderLeft;
                waitTime = 6f;
            }
        }
    }

    /// <summary>
    /// Runs once per 25 calls. Looks for any enemy, falling back to the nearest one in a straight
    /// line within RangeAttackRadius, adjusts the A* budget, and then lets a nearer breakable map
    /// object take priority.
    /// </summary>
    public virtual void UpdateSearch()
    {
        Search_SafeTime += 0.04f;

        if (Search_SafeTime < Serach_SafeGap)
        {
            return;
        }
        Search_SafeTime -= Serach_SafeGap;

        SearchEnemyLength(CharacterManager.Instance.CharacterList, 9999, false, RangeAttackRadius);

        if (Target == null)
        {
            CurAISearchStep += 20;
            if (CurAISearchStep > AISearchStepMax)
            {
                CurAISearchStep = AISearchStepMax;
            }
        }
        else
        {
            CurAISearchStep = AISearchStepDefault;
        }

        SearchMapObject(5.0f);
    }

    /// <param name="length">Seartch Radius</param>
    private void SearchMapObject(float length = 5.0f)
    {
        // Compares squared distances. The limit starts at 5² and shrinks to the squared distance
        // of the current target when that is closer, so only a breakable object nearer than both
        // wins; e.g. a target at 3 gives a limit of 9.
        length *= length;

        if (Target != null)
        {
            Vector2 lenVector = Target.GetWorldPos() - GetWorldPos();
            if (lenVector.sqrMagnitude < length)
            {
                length = lenVector.sqrMagnitude;
            }
        }

        openedSector.Clear();
        NaviSector.GetNeighborSector(curSector, ref openedSector);

        Vector2 foundMapObjPos = Vector2.zero;

        for (int i = 0; i < openedSector.Count; ++i)
        {
            NaviSector tempSector = openedSector[i];

            for (int j = 0; j < tempSector.listMapObj.Count; ++j)
            {
                MapObject mapObject = tempSector.listMapObj[j] as MapObject;
                if (mapObject == null)
                {
                    continue;
                }
                if (mapObject.GetIsBreakable() == false)
                {
                    continue;
                }

                Vector2 lenVector = mapObject.GetWorldPos() - GetWorldPos();
                if (lenVector.sqrMagnitude < length)
                {
                    length = lenVector.sqrMagnitude;
                    foundMapObjPos = mapObject.GetWorldPos();
                }
            }
        }
        // Found: drop the target and walk there. SetDesirePos stores the current mode (Search) as
        // PrevAi, so searching resumes on arrival.
        if (foundMapObjPos != Vector2.zero)
        {
            SetTarget(null);
            SetDesirePos(foundMapObjPos);
        }
    }

    /// <summary>
    /// Like UpdateSearch, but held while moveOn. Search_SafeTime keeps growing during the hold, so
    /// after a long move several consecutive calls pass the gate until the excess drains. The
    /// advantage flag pushes enemies this class does not beat to the back.
    /// </summary>
    public virtual void UpdateSearchAdvantage()
    {
        Search_SafeTime += 0.04f;

        // block move when char enter next naviSector
	    if (moveOn)
	    {
	        return;
	    }

        // can't update this state when not enough sensing time
        if (Search_SafeTime < Serach_SafeGap)
        {
            return;
        }
        Search_SafeTime -= Serach_SafeGap;

        SearchEnemyLength(CharacterManager.Instance.CharacterList, 9999, true);

        if (Target == null)
        {
            CurAISearchStep += 20;
            if (CurAISearchStep > AISearchStepMax)
            {
                CurAISearchStep = AISearchStepMax;
            }
        }
        else
        {
            CurAISearchStep = AISearchStepDefault;
        }
    }
    /// <summary>
    /// Picks the cheapest reachable enemy. Cost is the straight distance when both share a sector
    /// or this unit flies; otherwise it is the A* path cost limited by CurAISearchStep, staying
    /// 9999 when no path is found. Deck-to-cabin adds 6, and advantage mode adds 1000 when
    /// CalcAttacRate is 1 or less. The strict comparison keeps the first of equal candidates. Only
    /// a found candidate is assigned, so an existing Target survives an empty search.
    /// </summary>
    public virtual void SearchEnemyLength(List<Character> list, float minimumLen = 9999f, bool advatage = false, float rangeRadius = 0)
    {
        if (curSector == null)
        {
            return;
        }
        Character tempTarget = null;
        for (int i = 0; i < list.Count; ++i)
        {
            Character target = list[i];

            if (target == null)
                continue;

            if (target == this)
                continue;

            if (target.gameObject.activeSelf == false)
            {
                continue;
            }

            if (target.GetCurSector() == null)
            {
                continue;
            }

            if (target.GetCurSector().parentStage != GetCurSector().parentStage)
            {
                continue;
            }

            if (target.EngageDisable > 0)
            {
                continue;
            }

            if (target.GetIsFiring())
            {
                continue;
            }

            // Allies count as candidates only while TeamSearchDisable is raised.
            if (target.CurTeam == CurTeam)
            {
                if (TeamSearchDisable <= 0)
                {
                    continue;
                }
            }

            NaviSector targetSector = target.GetCurSector();
            float len = 9999f;
            Vector2 firstTargetVec = target.GetWorldPos() - GetWorldPos();

            // 같은섹터기때문에 빠른길찾기.
            if (targetSector == curSector || curStance == Enums.CardMeta.Stance.Fly)
            {
                len = firstTargetVec.magnitude;
            }
            // 다른섹터는 길찾기.
            else
            {
                Util.AStar.CleanList(this);
                Util.AStar.AStar_Sector(curSector, targetSector, this, GetWorldPos(), CurAISearchStep);
                Util.AStar.SAStarData result = Util.AStar.GetResult(targetSector, this);

                if (result != null)
                {
                    len = result.fG;
                }
            }

            if (!GetCurSector().IsCabin() && target.GetCurSector().IsCabin())
            {
                len += 6.0f;
            }

            // Example: an enemy whose rate is 1 or less, at path cost 4, scores 1004, so an enemy
            // rated above 1 at path cost 12 wins.
            if (advatage)
            {
                float rate = Util.Math.CalcAttacRate(metadata.Class, target.metadata.Class);
                if (rate <= 1f)
                {
                    len += 1000f;
                }
            }

            // do not change target when same length
            if (minimumLen > len)
            {
                minimumLen = len;
                tempTarget = target;
            }

            // Fallback: an enemy within rangeRadius in a straight line is taken when nothing has
            // been picked yet, even if its path cost is above minimumLen. With rangeRadius 0 this
            // never applies.
            if (firstTargetVec.magnitude < rangeRadius && tempTarget == null)
            {
                minimumLen = len;
                tempTarget = target;
            }
        }

        if (tempTarget != null)
        {
            SetTarget(tempTarget);
        }
    }
    /// <summary>
    /// Collects the characters of the neighbourhood NaviSector.GetNeighborSector returns into the
    /// shared buffer. Entries may be null or this unit; SearchEnemyLength skips both.
    /// </summary>
    private List<Character> SearchEnemyLine()
    {
        openedSector.Clear();
        NaviSector.GetNeighborSector(curSector, ref openedSector);

        characterList.Clear();

        for (int i = 0; i < openedSector.Count; ++i)
        {
            NaviSector tempSector = openedSector[i];

            for (int j = 0; j < tempSector.listCharcter.Count; ++j)
            {
                Character tempCharacter = tempSector.listCharcter[j] as Character;

                characterList.Add(tempCharacter);
            }
        }

        return characterList;
    }

    /// <summary>
    /// Runs each tick while rangeAttacking. Distances use the ground point, and the drop-off radius
    /// is 1.2 × RangeAttackRadius against the plain radius used to start, so with radius 4 firing
    /// starts under 4 and stops beyond 4.8. The shot timer gains Speed × 2 per tick: with speed 5
    /// and period 100 the unit fires every 11 ticks.
    /// </summary>
    private void UpdateTargetRangeAttacking()
    {
        moveType = Enums.Navi.MoveType.SIDE;
        float rangeAttackRadius = RangeAttackRadius * 1.2f;

        // 타겟에 대한 계산.
        Vector2 distance = Target.GetWorldPos() - curGroundPosforRange;
        float sm = distance.sqrMagnitude;

        if (!IsRangeCheck(distance, rangeAttackRadius))
        {
            rangeAttacking = false;
            SetTarget(null);
            return;
        }

        rangeAttackTime += Speed * 2.0f;

        // Smart retreat: when the target is under 2 units away (squared 4) and no shot is ready,
        // leave firing mode and step up to 2.5 units horizontally away from it, at most once per
        // 26 ticks and only if a sector is there. No aiming happens on these ticks.
        if (smartRangeAi >= 1)
        {
            cooltimeSmartMove += 0.04f;

            if (sm < 4f && rangeAttackTime < RangeAttackPeriod)
            {
                if (cooltimeSmartMove > 1f)
                {
                    cooltimeSmartMove = 0.0f;
                    rangeAttacking = false;
                    distance.Normalize();
                    Vector2 nextDirection = GetWorldPos();
                    nextDirection.x -= distance.x * 2.5f;

                    Vector2 ground = new Vector2();

                    Vector2 desiredPos = nextDirection;
                    desiredPos.y -= 0.5f;
                    Vector2 checkPos = nextDirection;
                    checkPos.y += 2.0f;

                    NaviSector sector = NaviManager.Instance.GetCurMySectorWorldPos(desiredPos, checkPos, ref ground);

                    if (sector != null)
                    {
                        SetNextDirection(nextDirection);
                    }
                }
                return;
            }
        }

        UpdateFace(distance);
        // Stop walking while aiming.
        SetNextDirection(GetWorldPos());

        GameObject effectShotName = Scene.InGameScene.EffectAssetBundles.FX_Distance_Shot_3;
        GameObject trailEffect = Scene.InGameScene.EffectAssetBundles.FX_Distance_Trail_1;
        string classAnimation = "Gun_Big";
        // Ranged hits never push.
        bool pushCanceld = true;

        // Pistol and Rifle pick their own clip and muzzle flash and keep trail 1. Every other
        // class uses Gun_Big, muzzle flash 3 and trail 2.
        if (metadata.Class == Enums.CardMeta.ClassType.Pistol)
        {
            classAnimation = "Gun_Small";
            effectShotName = Scene.InGameScene.EffectAssetBundles.FX_Distance_Shot_1;
        }
        else if (metadata.Class == Enums.CardMeta.ClassType.Rifle)
        {
            classAnimation = "Gun_Long";
            effectShotName = Scene.InGameScene.EffectAssetBundles.FX_Distance_Shot_2;
        }
        else
        {
            trailEffect = Scene.InGameScene.EffectAssetBundles.FX_Distance_Trail_2;
        }

        float radDist = Mathf.Atan2(distance.y, distance.x);
        
        float angTemp = radDist * 180f / Mathf.PI;

        // Mirror the angle for targets on the left so it is measured from the facing side: a
        // target up-left at 135 degrees becomes 45, and one down-left at -135 becomes -45.
        if (distance.x < 0)
        {
            if (angTemp > 0)
            {
                angTemp = 180 - angTemp;
            }
            else
            {
                angTemp = -(180 + angTemp);
            }
        }

        // 수평 회전
        prevRot += (angTemp - prevRot) * 0.2f;

        // prevRot closes 20% of the remaining gap each tick (from 0 toward 45 it goes 9, then
        // 16.2, then 22.0). The body bone turns by half of it, and the arm and hand bones take the
        // rest with class-specific offsets.
        float tempR = prevRot * 0.5f;

        float longGunTempAdd = 0f;
        if (metadata.Class == Enums.CardMeta.ClassType.Rifle)
        {
            longGunTempAdd = longGunAdd;
        }

        float bigGunAddTemp = 0f;
        if (metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
        {
            bigGunAddTemp = bigGunAdd;
        }
	
        spineCharcter.SetSkeletonRotation("Body", 90f + tempR);
        spineCharcter.SetSkeletonRotation("Face", prevRot * 0.8f - tempR);

        if(metadata.Class == Enums.CardMeta.ClassType.Rifle)
        {
            spineCharcter.SetSkeletonRotation("BackArm", prevRot - 180f - tempR + longGunTempAdd) ;
            spineCharcter.SetSkeletonRotation("FrontHand", 153f - prevRot * 1.1f);
            spineCharcter.SetSkeletonRotation("FrontArm", anotherArm + prevRot - tempR);
        }
        else if (metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
        {
            spineCharcter.SetSkeletonRotation("BackArm", prevRot - 180f - tempR + bigGunAddTemp);
            spineCharcter.SetSkeletonRotation("FrontHand", 153f - prevRot * 0.8f);
            spineCharcter.SetSkeletonRotation("FrontArm", 150f + prevRot - tempR);
        }
        else
        {
            spineCharcter.SetSkeletonRotation("BackArm", prevRot - 180f + 45f - tempR + bigGunAddTemp);
        }

        // A period below 10 is raised to 10, which limits the fire rate.
        float period = RangeAttackPeriod;
        if (period < 10f)
        {
            period = 10f;
        }
        if (rangeAttackTime > period)
        {
            // Forces UpdateSector to recompute on the next tick.
            vPrevPos = Vector3.zero;
            rangeAttackTime = 0f;

            PlaySameAnimation(classAnimation, false, 1.0f);
            spineCharcter.SetSpeed(1.0f);

            // text and effect
            float effRatio = 1.0f;
            float effRatioTarget = 1.0f;
            // Both directions of the class rate feed the guard or critical hit effect.
            effRatio = Util.Math.CalcAttacRate(metadata.Class, Target.metadata.Class);
            effRatioTarget = Util.Math.CalcAttacRate(Target.metadata.Class, metadata.Class);

            Vector3 effectPos = Target.GetWorldPos();
            effectPos.y += 0.5f;
            effectPos.z -= 5;

            HitEffect(effectPos, effRatio, effRatioTarget);

            Effect.BaseEffect effectShotTrail = Effect.BaseEffect.CreateEffectFromPrefab(trailEffect, Target.gameObject, Target.gameObject);
            effectShotTrail.transform.rotation = Quaternion.Euler(0.0f, 0.0f, (radDist + 180f - 45f) * 180f / Mathf.PI);
            Vector3 rotatedPos = new Vector3(0f, 0.5f, -5f);
            effectShotTrail.transform.localPosition += rotatedPos;

            // Event order: the target's BeShot callbacks, then the shooter's DoShot callbacks,
            // then Process applies the damage. Callbacks may cancel before Process.
            Character.HPEvent TargethpDecEvent = Target.RangeHit(this, pushCanceld);

            Target.OnBeShot(TargethpDecEvent);
            OnDoShot(TargethpDecEvent);
            TargethpDecEvent.Process();

            // A target without its own target fights back, unless it is in Search mode.
            if (Target != null)
            {
                if (Target.Target == null)
                {
                    if (Target.CurAi != Enums.CardMeta.AI.Search)
                    {
                        Target.SetTarget(this);
                    }
                }
            }

            Vector3 outPos = new Vector3();
            float outRot = 0f;
            // Muzzle flash only when the weapon skeleton has an Effect_B bone. The bone position
            // is in skeleton space, so it is added to localPosition.
            if (GetToolSkeletonPos("Effect_B", ref outPos, ref outRot))
            {
                Effect.BaseEffect effectShot = Effect.BaseEffect.CreateEffectFromPrefab(effectShotName, gameObject, gameObject);
                effectShot.transform.rotation = Quaternion.Euler(0.0f, 0.0f, (radDist) * 180f / Mathf.PI);
                effectShot.transform.localPosition += outPos;
            }
        }
        else
        {
            if (forcedAnimation == false)
            {
                spineCharcter.SetMainSkeletonAnimation(classAnimation + "_GunStay", true);
            }
        }
    }

    /// <summary>
    /// Plays one shot pose and its effects toward a point, with no damage and no timers. It uses
    /// the same bone posing as UpdateTargetRangeAttacking, but with the raw angle and the unit's
    /// own position. With isShotTrail it also spawns the shot trail and points its Bullet at the
    /// target point, 0.5 up.
    /// </summary>
    public void ShootAni(Vector2 targetWorldPos, GameObject TargetObj, bool isShotTrail = true)
    {
        float rangeAttackRadius = RangeAttackRadius * 1.2f;

        // 타겟에 대한 계산.
        Vector2 distance = targetWorldPos - GetWorldPos();

        UpdateFace(distance);

        GameObject effectShotName = Scene.InGameScene.EffectAssetBundles.FX_Distance_Shot_3;
        GameObject triTrailEff = Scene.InGameScene.EffectAssetBundles.FX_Distance_Trail_1;

        string  ClassAnimation = "Gun_Big";

        switch (metadata.Class)
        {
            case Enums.CardMeta.ClassType.Pistol:
                ClassAnimation = "Gun_Small";
                effectShotName = Scene.InGameScene.EffectAssetBundles.FX_Distance_Shot_1;
                break;
            case Enums.CardMeta.ClassType.Rifle:
                ClassAnimation = "Gun_Long";
                effectShotName = Scene.InGameScene.EffectAssetBundles.FX_Distance_Shot_2;
                break;
            default:
                triTrailEff = Scene.InGameScene.EffectAssetBundles.FX_Distance_Trail_2;
                break;
        }

        float radDist = Mathf.Atan2(distance.y, distance.x);
        float angTemp = radDist * 180f / Mathf.PI;
        if (distance.x < 0)
        {
            if (angTemp > 0)
            {
                angTemp = 180 - angTemp;
            }
            else
            {
                angTemp = -(180 + angTemp);
            }
        }
        float tempR = angTemp * 0.5f;


        float longGunTempAdd = 0f;
        if (metadata.Class == Enums.CardMeta.ClassType.Rifle)
        {
            longGunTempAdd = longGunAdd;
        }

        float bigGunAddTemp = 0f;
        if (metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
        {
            bigGunAddTemp = bigGunAdd;
        }

        // 수평 회전
        spineCharcter.SetSkeletonRotation("Body", 90f + tempR);
        spineCharcter.SetSkeletonRotation("Face", angTemp * 0.8f - tempR);

        if (metadata.Class == Enums.CardMeta.ClassType.Rifle)
        {
            spineCharcter.SetSkeletonRotation("BackArm", angTemp - 180f - tempR + longGunTempAdd);
            spineCharcter.SetSkeletonRotation("FrontHand", 153f - angTemp * 1.1f);
            spineCharcter.SetSkeletonRotation("FrontArm", anotherArm + angTemp - tempR);
        }
        else if (metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
        {
            spineCharcter.SetSkeletonRotation("BackArm", angTemp - 180f - tempR + bigGunAddTemp);
            spineCharcter.SetSkeletonRotation("FrontHand", 153f - angTemp * 0.8f);
            spineCharcter.SetSkeletonRotation("FrontArm", 150f + angTemp - tempR);
        }
        else
        {
            spineCharcter.SetSkeletonRotation("BackArm", angTemp - 180f + 45f - tempR + bigGunAddTemp);
        }


        PlaySameAnimation(ClassAnimation, false, 1.0f);
        spineCharcter.SetSpeed(1.0f);

        Vector3 outPos = new Vector3();
        float outRot = 0f;
        if (GetToolSkeletonPos("Effect_B", ref outPos, ref outRot))
        {
            Effect.BaseEffect effectShot = Effect.BaseEffect.CreateEffectFromPrefab(effectShotName, gameObject, gameObject);
            effectShot.transform.rotation = Quaternion.Euler(0.0f, 0.0f, (radDist) * 180f / Mathf.PI);
            effectShot.transform.localPosition += outPos;
        }

        if (isShotTrail)
        {
            Effect.BaseEffect effectShotTrail = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Shoot_Trail, gameObject, TargetObj);
            effectShotTrail.transform.localPosition += outPos;
            Bullet bulletComponent = effectShotTrail.GetComponent<Bullet>();
            if (bulletComponent != null)
            {
                bulletComponent.Init();
                Vector3 tPos = targetWorldPos;
                tPos.y += 0.5f;
                Vector3 dir = tPos - effectShotTrail.transform.position;
                dir.Normalize();
                bulletComponent.Direction = dir;
            }
        }
    }

    /// <summary>
    /// Ranged units enter firing mode when the target is within RangeAttackRadius of the ground
    /// point and both stand on the same side of the cabin boundary. Otherwise they close in like
    /// melee, and any forced animation is released so walking shows.
    /// </summary>
    private void UpdateTargetRangeInteraction()
    {
        // for exception case
        if (GetCurSector() == null)
        {
            return;
        }
        if (Target.GetCurSector() == null)
        {
            SetTarget(null);
            return;
        }

        if (Target.EngageDisable > 0)
        {
            SetTarget(null);
            return;
        }

        if (rangeAttacking)
        {
            UpdateTargetRangeAttacking();
        }
        else
        {
            bool isDiffSector = false;
            Vector2 distance = Target.GetWorldPos() - curGroundPosforRange;

            if (Target.GetCurSector().IsCabin() != GetCurSector().IsCabin())
            {
                isDiffSector = true;
            }

            if (IsRangeCheck(distance, RangeAttackRadius) && isDiffSector == false)
            {
                rangeAttacking = true;
            }
            else
            {
                UpdateTargetInteraction();
                forcedAnimation = false;
            }
        }
    }
    /// <summary>
    /// Strict test on squared lengths, so a gap of exactly the radius counts as out of range.
    /// </summary>
    public bool IsRangeCheck(Vector3 gap, float RangeRadius)
    {
        if (RangeRadius * RangeRadius > gap.sqrMagnitude)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Restores the AI fields to their initializer values so a pooled instance starts fresh.
    /// </summary>
    private void DestroyAi()
    {
        Target = null;
        curStance = Enums.CardMeta.Stance.Melee;
        RangeAttackRadius = 4.0f;
        RangeAttackPeriod = 100.0f;
        rangeAttacking = false;
        rangeAttackTime = 0f;
        smartRangeAi = 0;
        openedSector.Clear();
        characterList.Clear();
        wanderTime = 0f;
        waitTime = 0f;
        wanderLeft = true;
        resetHome = true;
        searchTime = 0f;
        longGunAdd = 30.0f;
        bigGunAdd = 40.0f;
        anotherArm = 100.0f;
        prevRot = 0.0f;
        cooltimeSmartMove = 0.0f;
        AISearchStepDefault = 50;
        AISearchStepMax = 150;
        CurAISearchStep = 50;
        Search_SafeTime = 5f;
        Serach_SafeGap = 1f;
    }
    public bool GetForcedAnimation()
    {
        return forcedAnimation;
    }
    public void ResetForcedAnimation()
    {
        forcedAnimation = false;
    }

    public void DisableGuage()
    {
        guage.gameObject.SetActive(false);
    }

    public void EnableGuage()
    {
        guage.gameObject.SetActive(true);
    }
    /// <summary>
    /// RefreshUI runs first. Instant load only checks that a skeleton name exists and aliases the
    /// weapon. The normal path uses the skin's metadata when the schema names an existing skin,
    /// then builds the main, sub and weapon skeletons. Each build is wrapped so an asset error is
    /// logged and that skeleton left unset instead of failing Init. Only instant load can return
    /// false.
    /// </summary>
    private bool InitDisplay(bool instantLoad = false)
    {
        RefreshUI();

        if (spineCharcter == null)
        {
            spineCharcter = new SpineObject();
        }

        if (instantLoad)
        {
            // load instantly
            if (string.IsNullOrEmpty(metadata.Skeleton) == true)
            {
                return false;
            }

            if (string.IsNullOrEmpty(metadata.WeaponSkeleton) != true)
            {
                weaphonSkelleton = equipedSkelleton;
            }
        }
        else
        {
            Metadata.Card myMetadata = metadata;
            if (schemaData.Skin != 0)
            {
                Metadata.Card skinMetadata = TableDataManager.GetMetadata<Metadata.Card>(schemaData.Skin);
                if (skinMetadata != null)
                    myMetadata = skinMetadata;
            }

            SkeletonDataAsset charDataAsset = myMetadata.GetCharacterSpineData();
            {
                try
                {
                    characterSkelleton = spineCharcter.SetMainSkelleton(charDataAsset, transform, myMetadata.Size);
                }
                catch (System.Exception)
                {
                    Debug.LogError("Spine character main spine error. id : " + Data.schemadata.Id);
                }
            }

            if (myMetadata.GetCharacterSubSpineData() != null)
            {
                try
                {
                    spineCharcter.AddSkeleton(myMetadata.GetCharacterSubSpineData());
                }
                catch (System.Exception)
                {
                    Debug.LogError("Spine character sub spine error. id : " + Data.schemadata.Id);
                }
            }

            if (Data.GetWeponSkeletonDataAsset() != null)
            {
                try
                {
                    weaphonSkelleton = spineCharcter.AddSkeleton(Data.GetWeponSkeletonDataAsset());
                }
                catch (System.Exception)
                {
                    Debug.LogError("Spine weapon spine error. id : " + Data.schemadata.Id);
                }
                // The weapon starts as the equipped sub-skeleton, which UnEqipTool restores later.
                equipedSkelleton = weaphonSkelleton;
            }
        }

        // CompleteDelegate clears forcedAnimation whenever Spine reports a finished animation.
        spineCharcter.AnimationComplete(CompleteDelegate);

        return true;
    }
    /// <summary>
    /// Sets the class icon, the team colour (other teams keep the current colour), the level and
    /// the rank.
    /// </summary>
    public void RefreshUI()
    {
        switch (metadata.Class)
        {
            case Enums.CardMeta.ClassType.HeavyGun:
                guage.SetClassIcon(Guage.ClassIcon.Cannon);
                break;
            case Enums.CardMeta.ClassType.Hammer:
                guage.SetClassIcon(Guage.ClassIcon.Hammer);
                break;
            case Enums.CardMeta.ClassType.Rifle:
                guage.SetClassIcon(Guage.ClassIcon.Rifle);
                break;
            case Enums.CardMeta.ClassType.Lance:
                guage.SetClassIcon(Guage.ClassIcon.Lance);
                break;
            case Enums.CardMeta.ClassType.Pistol:
                guage.SetClassIcon(Guage.ClassIcon.Pistol);
                break;
            case Enums.CardMeta.ClassType.Sword:
                guage.SetClassIcon(Guage.ClassIcon.Sword);
                break;
            case Enums.CardMeta.ClassType.Range:
                guage.SetClassIcon(Guage.ClassIcon.Normal_R);
                break;
            case Enums.CardMeta.ClassType.Normal:
                guage.SetClassIcon(Guage.ClassIcon.Normal);
                break;
        }

        if (CurTeam == Enums.Pirate.Team.Player)
        {
            guage.SetGuageColor(Guage.GuageColor.Green);
        }
        else if (CurTeam == Enums.Pirate.Team.Enemy)
        {
            guage.SetGuageColor(Guage.GuageColor.Red);
        }


        if (metadata == null)  // :( 새로만든 캐릭터 가 메타가 없나...
        {
            return;
        }
        guage.SetLevel(Data.Level);
        guage.SetRank(Data.Rank.Grade);

        // Skeletons with _BH_ in the name raise the gauge by 0.5. DestroyDisplay lowers it by the
        // same amount, so each RefreshUI call has to be balanced by one teardown.
        if (metadata.Skeleton.Contains("_BH_"))
        {
            Vector3 temp = guage.transform.localPosition;
            temp.y += 0.5f;
            guage.transform.localPosition = temp;
        }
    }
    /// <summary>
    /// Toggles all skeleton renderers only when DisplayDisable crosses zero, then reapplies Size to
    /// the main skeleton every tick so size changes from effects show.
    /// </summary>
    private void UpdateDisplay()
    {
        List<Util.UIPair<int, Renderer>> rendererList = spineCharcter.renderers.List;

        if (rendererList == null)
        {
            return;
        }

        if (DisplayDisable > 0 && isDisplay == true)
        {
            for (int i = 0; i < rendererList.Count; ++i)
            {
                Util.UIPair<int, Renderer> Pair = rendererList[i];
                if (Pair.value == null)
                {
                    continue;
                }
                Pair.value.enabled = false;
            }
            isDisplay = false;
        }

        if (DisplayDisable == 0 && isDisplay == false)
        {
            for (int i = 0; i < rendererList.Count; ++i)
            {
                Util.UIPair<int, Renderer> Pair = rendererList[i];
                if (Pair.value == null)
                {
                    continue;
                }
                Pair.value.enabled = true;
            }
            isDisplay = true;
        }
        if (characterSkelleton == null)
        {
            return;
        }
        characterSkelleton.transform.localScale = new Vector3(Size, Size, Size);
    }
    /// <summary>
    /// Materials are removed from EnvironmentManager only when the main skeleton has data; the
    /// weapon's material is removed only inside that check.
    /// </summary>
    private void DestroyDisplay()
    {
        // 메모리 누수때문 maxellightshader를 땜

        if (characterSkelleton != null)
        {
            if (characterSkelleton.skeletonDataAsset != null)
            {
                EnvironmentManager.S_RemoveMaterial(characterSkelleton.skeletonDataAsset.atlasAssets[0].materials[0], false);
                if (weaphonSkelleton != null)
                {
                    if (weaphonSkelleton.skeletonDataAsset != null)
                    {
                        EnvironmentManager.S_RemoveMaterial(weaphonSkelleton.skeletonDataAsset.atlasAssets[0].materials[0], false);
                    }
                }
            }
        }

        if (metadata.Skeleton.Contains("_BH_"))
        {
            Vector3 temp = guage.transform.localPosition;
            temp.y -= 0.5f;
            guage.transform.localPosition = temp;
        }
        
        spineCharcter.SetAlpha(1.0f);
        spineCharcter.Clear();
        FixSpineAnim.Clear();
        FixAlpha.Clear();
        guage.SetCaptain(false);
        EnableGuage();

        IsFlip = false;
        toolSkeltons.Clear();
        characterSkelleton = null;
        weaphonSkelleton = null;
        equipedSkelleton = null;
        passAniChange = false;
        forcedAnimation = false;
    }


    /// <summary>
    /// Hides the currently equipped sub-skeleton, then shows the tool for this data, creating it at
    /// metadata.Size and caching it on first use.
    /// </summary>
    public void EqipTool(SkeletonDataAsset skeletonData)
    {
        if (equipedSkelleton != null)
        {
            spineCharcter.DisableSubSkeleton(equipedSkelleton);
        }


        SkeletonAnimation findTool;
        if (toolSkeltons.TryGetValue(skeletonData.name, out findTool) == false)
        {
            findTool = spineCharcter.AddSkeleton(skeletonData, null, metadata.Size);
            toolSkeltons.Add(skeletonData.name, findTool);
        }
        else
        {
            spineCharcter.EnableSubSkeleton(findTool);
        }
        equipedSkelleton = findTool;
    }
    /// <summary>
    /// Hides whatever is equipped and restores the default weapon when one exists.
    /// </summary>
    public void UnEqipTool()
    {
        if (equipedSkelleton != null)
        {
            spineCharcter.DisableSubSkeleton(equipedSkelleton);
        }
        if (weaphonSkelleton != null)
        {
            spineCharcter.EnableSubSkeleton(weaphonSkelleton);
            equipedSkelleton = weaphonSkelleton;
        }
    }
    public void ShowWeaponTool()
    {
        if (weaphonSkelleton != null)
        {
            spineCharcter.EnableSubSkeleton(weaphonSkelleton);
        }
    }
    public void HideWeaponTool()
    {
        if (weaphonSkelleton != null)
        {
            spineCharcter.DisableSubSkeleton(weaphonSkelleton);
        }
    }
    /// <summary>
    /// Looks up a bone of the weapon skeleton; returns false when there is no weapon or no such
    /// bone. outPos takes the bone's worldX and worldY, which Spine gives in skeleton space.
    /// </summary>
    public bool GetToolSkeletonPos(string boneName, ref Vector3 outPos, ref float outRot)
    {
        if (weaphonSkelleton == null)
        {
            return false;
        }

        Bone bone = weaphonSkelleton.skeleton.FindBone(boneName);
        if (bone == null)
        {
            return false;
        }

        outPos.x = bone.worldX;
        outPos.y = bone.worldY;
        outRot = bone.Rotation;

        return true;
    }

    public void CompleteDelegate(TrackEntry te)
    {
        forcedAnimation = false;
    }

    /// <summary>
    /// Plays the named clip through SetMainSkeletonAnimation and blocks automatic animation until
    /// it completes. PlaySameAnimation differs only in calling SetMainSkeletonAnimationSameAni.
    /// </summary>
    public void ForcedAnimation(string name, bool loop = false, float aniSpeed = 1.0f)
    {
        if (spineCharcter == null)
        {
            return;
        }
        spineCharcter.SetSpeed(aniSpeed);
        spineCharcter.SetMainSkeletonAnimation(name, loop);
        forcedAnimation = true;
    }

    public void PlaySameAnimation(string name, bool loop = false, float aniSpeed = 1.0f)
    {
        if (spineCharcter == null)
        {
            return;
        }
        spineCharcter.SetSpeed(aniSpeed);
        spineCharcter.SetMainSkeletonAnimationSameAni(name, loop);
        forcedAnimation = true;
    }

    public void SetAnimationSpeed(float speed)
    {
        spineCharcter.SetSpeed(speed);
    }

    /// <summary>
    /// Swaps the shader on the first atlas material of the main and weapon skeletons. A name that
    /// Shader.Find does not know gives null.
    /// </summary>
    public void SetShader(string shaderName)
    {
        Shader shader = Shader.Find(shaderName);

        if (characterSkelleton != null)
        {
            characterSkelleton.skeletonDataAsset.atlasAssets[0].materials[0].shader = shader;
        }

        if (weaphonSkelleton != null)
        {
            weaphonSkelleton.skeletonDataAsset.atlasAssets[0].materials[0].shader = shader;
        }
    }

    /// <summary>
    /// Chooses the clip each tick in priority order: forced clip, standing range-attack pose, skip
    /// flag, effect-fixed clip, flying, landing, standing, climbing, then run or walk. Playback
    /// speed is 0.9 × the speed passed in (flockingSpeed 3 gives 2.7). It is 0 when animation is
    /// disabled or when the unit is in a jump without flying.
    /// </summary>
    private void UpdateAnimation(float _aniSpeed)
    {
        if (spineCharcter == null)
        {
            return;
        }

        if (forcedAnimation)
        {
            return;
        }

        if (SpineAnimDisable > 0)
        {
            _aniSpeed = 0f;

        }

        if (isJump && !IsFiring)
        {
            _aniSpeed = 0f;
        }

        if (forcedAnimation)
        {
            if (curStance == Enums.CardMeta.Stance.Range)
            {
                HideWeaponTool();
            }
            return;
        }

        spineCharcter.SetSpeed(1.0f);

        // While the unit fires in place, UpdateTargetRangeAttacking drives the pose; here only the
        // weapon is shown.
        if (rangeAttacking && !moveOn  )
        {
            if (curStance == Enums.CardMeta.Stance.Range)
            {
                ShowWeaponTool();
            }
            return;
        }

        if (passAniChange == true)
        {
            if (curStance == Enums.CardMeta.Stance.Range)
            {
                HideWeaponTool();
            }
            return;
        }

        spineCharcter.SetSpeed(_aniSpeed * 0.9f);

        for (int i = 0; i < FixSpineAnim.Count; ++i)
        {
            string tempStr = FixSpineAnim[i];
            if (string.IsNullOrEmpty(tempStr) == false)
            {
                spineCharcter.SetSpeed(1.0f);
                spineCharcter.SetMainSkeletonAnimation(tempStr, true);
                return;
            }
        }

        if (IsFiring)
        {

            if (curStance == Enums.CardMeta.Stance.Range)
            {
                HideWeaponTool();
            }

            // The parity of the random roll gives each unit a fixed flight clip.
            int tempType = (randAnimationType % 2);

            if (tempType == 0)
            {
                spineCharcter.SetMainSkeletonAnimation("Flying", true);
            }
            else
            {
                spineCharcter.SetMainSkeletonAnimation("Flying2", true);
            }
        }
        else
        {
            if (LandingWaitTime > 0.0f)
            {
                spineCharcter.SetMainSkeletonAnimation("LandingEND", true);
            }
            else
            {
                // Stay requires being arrived on this tick and the previous one, so a one-tick
                // stop does not flicker into Stay.
                if (IsArrive == true && prevArrive == true)
                {
                    if (curStance == Enums.CardMeta.Stance.Range)
                    {
                        ShowWeaponTool();
                    }
                    if (curStance == Enums.CardMeta.Stance.Range)
                    {
                        if (metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
                        {
                            spineCharcter.SetMainSkeletonAnimation("Gun_Big_Stay", true);
                        }
                        else if (metadata.Class == Enums.CardMeta.ClassType.Rifle)
                        {
                            spineCharcter.SetMainSkeletonAnimation("Gun_Long_Stay", true);
                        }
                        else
                        {
                            spineCharcter.SetMainSkeletonAnimation("Stay", true);
                        }
                    }
                    else
                    {
                        spineCharcter.SetMainSkeletonAnimation("Stay", true);
                    }
                }
                else
                {
                    if (moveType == Enums.Navi.MoveType.CROSS)
                    {
                        if (curStance == Enums.CardMeta.Stance.Range)
                        {
                            HideWeaponTool();
                        }

                        // The climbing clip follows the vertical direction to the walk target.
                        if (GetWorldPos().y < nextDirection.y)
                        {
                            spineCharcter.SetMainSkeletonAnimation("Up", true);
                        }
                        else
                        {
                            spineCharcter.SetMainSkeletonAnimation("Down", true);
                        }
                    }
                    else
                    {
                        if (curStance == Enums.CardMeta.Stance.Range)
                        {
                            ShowWeaponTool();
                        }
                        // Run when there is an enemy or caution and engaging is allowed; otherwise
                        // walk. Ranged HeavyGun and Rifle units use the gun variants.
                        if ((Target != null || CautionState) && EngageDisable <= 0)
                        {
                            if (curStance == Enums.CardMeta.Stance.Range)
                            {
                                if (metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
                                {
                                    spineCharcter.SetMainSkeletonAnimation("Gun_Big_Run", true);
                                }
                                else if (metadata.Class == Enums.CardMeta.ClassType.Rifle)
                                {
                                    spineCharcter.SetMainSkeletonAnimation("Gun_Long_Run", true);
                                }
                                else
                                {
                                    spineCharcter.SetMainSkeletonAnimation("Run", true);
                                }
                            }
                            else
                            {
                                spineCharcter.SetMainSkeletonAnimation("Run", true);
                            }
                        }
                        else
                        {
                            if (curStance == Enums.CardMeta.Stance.Range)
                            {
                                if (metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
                                {
                                    spineCharcter.SetMainSkeletonAnimation("Gun_Big_Walking", true);
                                }
                                else if (metadata.Class == Enums.CardMeta.ClassType.Rifle)
                                {
                                    spineCharcter.SetMainSkeletonAnimation("Gun_Long_Walking", true);
                                }
                                else
                                {
                                    spineCharcter.SetMainSkeletonAnimation("Walking", true);
                                }
                            }
                            else
                            {
                                spineCharcter.SetMainSkeletonAnimation("Walking", true);
                            }
                        }
                    }
                }
            }
        }
    }

    public int GetkillCount()
    {
        return killCount;
    }
    #endregion
    #region [Event]
    /// <summary>
    /// Status effects hear first, then every other skill; the skill that activated is skipped.
    /// </summary>
    public void OnSkillActived(Skill.BaseSkill skill)
    {
        OnOrtherSkillActivedStatusEffect(skill);
        OnOrtherSkillActivedForSkill(skill);
    }
    private void OnEnter()
    {
        OnEnterStatusEffect();
        OnEnterSkill();
    }
    private void OnFired()
    {
        OnFiredStatusEffect();
        OnFiredSkill();
    }
    public void OnSkillButtonClick()
    {
        OnSkillButtonClickSkill();
    }
    private void OnLanding()
    {
        OnLandingStatusEffect();
        OnLandingSkill();
    }
    public void OnAnybodyLanding(Character target)
    {
        OnAnybodyLandingStatusEffect(target);
        OnAnybodyLandingSkill(target);
    }
    private void OnEngageed(Character target)
    {
        OnEngagedStatusEffect(target);
        OnEngageedSkill(target);
    }
    /// <summary>
    /// The owner event damages this unit and the target event damages the opponent. Effects run
    /// first; if one cancels the owner event or marks it to ignore callbacks, skills never see it.
    /// The other HP handlers below follow the same two-stage pattern.
    /// </summary>
    private void OnHit(HPEvent ownerHPDecEvent, HPEvent targetHPDecEvent)
    {
        if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnHitStatusEffect(ownerHPDecEvent, targetHPDecEvent);
        if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnHitSkill(ownerHPDecEvent, targetHPDecEvent);
    }
    private void OnDoShot(HPEvent targetHPDecEvent)
    {
        if (targetHPDecEvent.IsCanceld || targetHPDecEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnDoShotStatusEffect(targetHPDecEvent);
        if (targetHPDecEvent.IsCanceld || targetHPDecEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnDoShotSkill(targetHPDecEvent);
    }
    private void OnBeShot(HPEvent ownerHPDecEvent)
    {
        if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnBeShotStatusEffect(ownerHPDecEvent);
        if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnBeShotSkill(ownerHPDecEvent);
    }
    private void OnDie(HPEvent hpEvent)
    {
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        DoDieStatusEffect(hpEvent);
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        DoDieSkill(hpEvent);
    }
    /// <summary>
    /// Only skills receive this notification.
    /// </summary>
    public void OnAnybodyDead(HPEvent hpEvent)
    {
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnAnybodyDeadSkill(hpEvent);
    }
    /// <summary>
    /// killCount rises, and player units show the streak number, before the cancel check, so a
    /// cancelled event still counts.
    /// </summary>
    private void OnKill(HPEvent hpEvent)
    {
        killCount++;
        if (CurTeam == Enums.Pirate.Team.Player)
        {
            Effect.BaseEffect killEffect = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Consecutively_Kill, gameObject, gameObject);
            if (killEffect != null)
            {
                ObjSpriteText killText = killEffect.GetComponentInChildren<ObjSpriteText>();
                killText.SetNum(killCount);
            }
        }

        if (hpEvent != null && (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent))
        {
            return;
        }
        OnKillStatusEffect(hpEvent);
        if (hpEvent != null && (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent))
        {
            return;
        }
        OnKillSkill(hpEvent);
    }
    private void OnDecEnemyHP(HPEvent hpEvent)
    {
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnDecEnemyHPStatusEffect(hpEvent);
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnDecEnemyHPSkill(hpEvent);
    }
    private void OnDecOwnerHP(HPEvent hpEvent)
    {
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnDecOwnerHPStatusEffect(hpEvent);
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnDecOwnerHPSkill(hpEvent);
    }
    private void OnIncHP(HPEvent hpEvent)
    {
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnIncHPStatusEffect(hpEvent);
        if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
        {
            return;
        }
        OnIncHPSkill(hpEvent);
    }
    public void OnStartFeverInEnmyShip()
    {
        OnStartFeverInEnemyShipEffect();
        OnStartFeverInEnmyShipSkill();
    }
    public void OnFinishFeverInEnemyShip()
    {
        OnFinishFeverInEnemyShipEffect();
        OnFinishFeverInEnemyShipSkill();
    }

    /// <summary>
    /// Fills this unit's reusable event for damage it takes from caster: caster.Attack as the
    /// value, caster.Push as the push, with class rates applied. Call it as victim.Hit(attacker)
    /// and run Process before the next Hit on the same victim.
    /// </summary>
    public HPEvent Hit(Character caster)
    {
        mainHPEvent.Caster = caster;
        mainHPEvent.Target = this;
        mainHPEvent.DamageType = Enums.Pirate.DamageType.Hit;
        mainHPEvent.ClassResistanceApply = Enums.Skill.ClassResistanceApplyType.Compatible;
        mainHPEvent.CasterClassType = caster.metadata.Class;
        mainHPEvent.TargetClassType = metadata.Class;
        mainHPEvent.CastSkillOrEffact = null;
        mainHPEvent.IsDecrease = true;
        mainHPEvent.OriValue = caster.Attack;
        mainHPEvent.IsPushCalcByCharacter = true;
        mainHPEvent.OriPushPower = caster.Push;
        mainHPEvent.IsCanceld = false;
        mainHPEvent.IsDamageCanceld = false;
        mainHPEvent.IsPushCanceld = false;
        mainHPEvent.IsIgnorSkillStatusEvent = false;
        mainHPEvent.Effect = null;
        return mainHPEvent;
    }
    /// <summary>
    /// Ranged version. The damage factor is Config.RangeAttack.DefRange, replaced by AtkRange when
    /// the shooter is on the player team or in PvP. Push is cancelled unless the caller passes
    /// false.
    /// </summary>
    public HPEvent RangeHit(Character caster, bool pushCanceld = true)
    {
        mainHPEvent.Caster = caster;
        mainHPEvent.Target = this;
        mainHPEvent.DamageType = Enums.Pirate.DamageType.Hit;
        mainHPEvent.ClassResistanceApply = Enums.Skill.ClassResistanceApplyType.Compatible;
        mainHPEvent.CasterClassType = caster.metadata.Class;
        mainHPEvent.TargetClassType = metadata.Class;
        mainHPEvent.CastSkillOrEffact = null;
        mainHPEvent.IsDecrease = true;
        mainHPEvent.OriValue = caster.Attack * Config.RangeAttack.DefRange;
        if (caster.GetCurTeam() == Enums.Pirate.Team.Player || Scene.InGameScene.Instance.IsPVPMode())
        {
            mainHPEvent.OriValue = caster.Attack * Config.RangeAttack.AtkRange;
        }
        mainHPEvent.IsPushCalcByCharacter = true;
        mainHPEvent.OriPushPower = caster.Push;
        mainHPEvent.IsCanceld = false;
        mainHPEvent.IsDamageCanceld = false;
        mainHPEvent.IsPushCanceld = pushCanceld;
        mainHPEvent.IsIgnorSkillStatusEvent = false;
        mainHPEvent.Effect = null;
        return mainHPEvent;
    }
    /// <summary>
    /// Flat map-object damage on this unit's reusable event: no class rate and no push.
    /// </summary>
    public HPEvent DecHP(MapObject caster, float value)
    {
        mainHPEvent.Caster = caster;
        mainHPEvent.Target = this;
        mainHPEvent.DamageType = Enums.Pirate.DamageType.MapObject;
        mainHPEvent.ClassResistanceApply = Enums.Skill.ClassResistanceApplyType.Ignore;
        mainHPEvent.CasterClassType = Enums.CardMeta.ClassType.Normal;
        mainHPEvent.TargetClassType = metadata.Class;
        mainHPEvent.CastSkillOrEffact = null;
        mainHPEvent.IsDecrease = true;
        mainHPEvent.OriValue = value;
        mainHPEvent.OriPushPower = 0f;
        mainHPEvent.IsPushCalcByCharacter = false;
        mainHPEvent.IsCanceld = false;
        mainHPEvent.IsDamageCanceld = false;
        mainHPEvent.IsPushCanceld = true;
        mainHPEvent.IsIgnorSkillStatusEvent = false;
        mainHPEvent.Effect = null;
        return mainHPEvent;
    }
    /// <summary>
    /// Skill damage or heal on a pooled event, so several can be pending at once. With a null
    /// caster, CasterClassType keeps whatever the event already held. isDecrease false turns the
    /// event into a heal handled by OnIncHP.
    /// </summary>
    public HPEvent DecHP(Character caster, float value, Skill.BaseSkill castSkillOrEffect, bool isDecrease = true)
    {
        HPEvent hpEvent = HPEvent.GetUnUseEvent();
        hpEvent.Caster = caster;
        hpEvent.Target = this;
        hpEvent.DamageType = Enums.Pirate.DamageType.Skill;
        hpEvent.ClassResistanceApply = Enums.Skill.ClassResistanceApplyType.Compatible;
        if (caster != null)
        {
            hpEvent.CasterClassType = caster.metadata.Class;
        }
        hpEvent.TargetClassType = metadata.Class;
        hpEvent.CastSkillOrEffact = castSkillOrEffect;
        hpEvent.IsDecrease = isDecrease;
        hpEvent.OriValue = value;
        hpEvent.IsPushCalcByCharacter = true;
        hpEvent.IsCanceld = false;
        hpEvent.IsDamageCanceld = false;
        hpEvent.IsPushCanceld = true;
        hpEvent.IsIgnorSkillStatusEvent = false;
        hpEvent.Effect = null;
        return hpEvent;
    }
    /// <summary>
    /// Status-effect version of the skill overload; always a decrease.
    /// </summary>
    public HPEvent DecHP(Character caster, float value, StatusEffect.StatusEffect castSkillOrEffect)
    {
        HPEvent hpEvent = HPEvent.GetUnUseEvent();
        hpEvent.Caster = caster;
        hpEvent.Target = this;
        hpEvent.DamageType = Enums.Pirate.DamageType.Skill;
        hpEvent.ClassResistanceApply = Enums.Skill.ClassResistanceApplyType.Compatible;
        if (caster != null)
        {
            hpEvent.CasterClassType = caster.metadata.Class;
        }
        hpEvent.TargetClassType = metadata.Class;
        hpEvent.CastSkillOrEffact = castSkillOrEffect;
        hpEvent.IsDecrease = true;
        hpEvent.OriValue = value;
        hpEvent.IsPushCalcByCharacter = true;
        hpEvent.IsCanceld = false;
        hpEvent.IsDamageCanceld = false;
        hpEvent.IsPushCanceld = true;
        hpEvent.Effect = null;
        return hpEvent;
    }
    /// <summary>
    /// Clamps at 0, updates the gauge ratio, and starts death at 0.
    /// </summary>
    private void DecHP(float value)
    {
        CurHp -= value;
        CurHp = Mathf.Max(CurHp, 0f);
        guage.SetGuage(CurHp / MaxHp);

        if (CurHp <= 0f)
        {
            Dead();
        }
    }
    private void IncHP(float value)
    {
        CurHp += value;
        CurHp = Mathf.Min(CurHp, MaxHp);
        guage.SetGuage(CurHp / MaxHp);
    }
    /// <summary>
    /// Spawns the floating number: nothing for 0, the critical prefab for High. The colour depends
    /// on whether the victim is a player unit and on the damage type, and heals are always green.
    /// The offset is random in ±0.4 on x and -0.1..0.1 on y, and z -10 places the text in front.
    /// </summary>
    private void ShowHPText(int value, MonoBehaviour caster = null, Enums.Pirate.DamageType damageType = Enums.Pirate.DamageType.Hit, TextEffectType textEffect = TextEffectType.Normal)
    {
        if (value == 0)
        {
            return;
        }

        GameObject textPrefab = Scene.InGameScene.EffectAssetBundles.FX_Damage;
        if (textEffect == TextEffectType.High)
        {
            textPrefab = Scene.InGameScene.EffectAssetBundles.FX_DamageCri;
        }

        GameObject casterObject = null;
        if (caster != null)
        {
            casterObject = caster.gameObject;
        }

        Effect.BaseEffect textEffectObject = Effect.BaseEffect.CreateEffectFromPrefab(textPrefab, casterObject, gameObject);
        if (textEffectObject == null)
        {
            return;
        }

        ObjSpriteText spriteText = textEffectObject.ChildObjects[0] as ObjSpriteText;
        if (spriteText == null)
        {
            return;
        }

        if (CurTeam == Enums.Pirate.Team.Player)
        {
            if (damageType == Enums.Pirate.DamageType.Skill)
            {
                spriteText.FontColor = new Color(1f, 1f, 0f);
            }
            else if (damageType == Enums.Pirate.DamageType.MapObject)
            {
                spriteText.FontColor = new Color(1f, 0.5f, 0f);
            }
            else
            {
                spriteText.FontColor = Color.red;
            }
        }
        else
        {
            if (damageType == Enums.Pirate.DamageType.Skill)
            {
                spriteText.FontColor = new Color(0f, 1f, 1f);
            }
            else if (damageType == Enums.Pirate.DamageType.MapObject)
            {
                spriteText.FontColor = new Color(0f, 0.5f, 1f);
            }
            else
            {
                spriteText.FontColor = Color.white;
            }
        }

        if (textEffect == TextEffectType.Inc)
        {
            spriteText.FontColor = Color.green;
        }

        spriteText.SetNum(value);

        Vector3 textPos = Vector3.zero;
        textPos.z -= 10f;
        textPos.x += UnityEngine.Random.Range(-0.4f, 0.4f);
        textPos.y += UnityEngine.Random.Range(fConst_GroundL, 0.1f);
        textEffectObject.transform.localPosition = textPos;
    }
    #endregion
    #region [Skill]
    /// <summary>
    /// Works only in the in-game scene. PvP-only skills are skipped outside PvP and PvE-only ones
    /// inside it. A null meta or type, or a type NewSkill cannot build, adds nothing.
    /// </summary>
    public void AddSkill(Metadata.Skill meta)
    {
        if (SceneManager.Instance.CurrentScene.GetType() != typeof(Scene.InGameScene))
            return;
        if (meta == null)
            return;
        if (meta.Type == null)
            return;

        bool isPVP = Scene.InGameScene.Instance.IsPVPMode();
        if (meta.PvP == Enums.Skill.SkillUseGameType.None)
        {
            // pass
        }
        else
        {
            if (meta.PvP == Enums.Skill.SkillUseGameType.PVP && isPVP == false)
                return;

            if (meta.PvP == Enums.Skill.SkillUseGameType.PVE && isPVP == true)
                return;
        }

        Skill.BaseSkill newSkill = Skill.BaseSkill.NewSkill(meta.Type);

        if (newSkill == null)
        {
            return;
        }
        newSkill.Init(this, meta);
        skills.Add(newSkill);
    }
    /// <summary>
    /// Queued, without duplicates, until CheckRemoveSkill runs.
    /// </summary>
    public void RemoveSkill(Skill.BaseSkill skill)
    {
        if (removedSkills.Contains(skill) == false)
        {
            removedSkills.Add(skill);
        }
    }
    /// <summary>
    /// Destroys only the first skill whose exact runtime type matches; subclasses do not match.
    /// </summary>
    public void RemoveSkill(System.Type skillType)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            // type이 일치
            if (skills[i].GetType() != skillType)
            {
                continue;
            }

            skills[i].Destroy();
            break;
        }
    }
    /// <summary>
    /// Queues every skill, flushes the queue, and clears both lists.
    /// </summary>
    private void Destroy_EventSkill()
    {
        removedSkills.Clear();

        for (int i = 0; i < skills.Count; ++i)
        {
            removedSkills.Add(skills[i]);
        }
        CheckRemoveSkill();

        skills.Clear();
        removedSkills.Clear();
    }
    /// <summary>
    /// Skill order sets callback order: character skill (grade 3 and up, unless the awake skill has
    /// Overwrite 1), awake skill, the five metadata slots, weapon, armor, accessory and book
    /// skills, then set bonuses. AddSkill ignores null entries.
    /// </summary>
    private void InitSkill()
    {
        if (SceneManager.Instance.CurrentScene == null || SceneManager.Instance.CurrentScene.GetType() != typeof(Scene.InGameScene)
             || Scene.InGameScene.Instance == null)
            return;
        if (Data.Rank.Grade >= 3)
        {
            Metadata.Skill overWriteAwake = Data.GetAwakeSkill();
            if (overWriteAwake == null || overWriteAwake.Overwrite != 1)
            {
                AddSkill(Data.GetCharacterSkill());
            }
        }

        AddSkill(Data.GetAwakeSkill());

        // 캐릭 설정
        {
            AddSkill(Data.metadata.S_Skill0);
            AddSkill(Data.metadata.S_Skill1);
            AddSkill(Data.metadata.S_Skill2);
            AddSkill(Data.metadata.S_Skill3);
            AddSkill(Data.metadata.S_Skill4);
        }

        // 아이템 설정
        {
            AddItemSkill(Data.Weaphon);
            AddItemSkill(Data.Armor);
            AddItemSkill(Data.Accessory);
            AddItemSkill(Data.Book);
        }

        // 셋트 설정
        for (int i = 0; i < Data.SetSkillMetas.Count; ++i)
        {
            if (Data.SetSkillMetas[i] == null)
            {
                continue;
            }
            AddSkill(Data.SetSkillMetas[i]);
        }
    }
    private void AddItemSkill(Data.Item itemdata)
    {
        if (itemdata == null)
        {
            return;
        }

        AddSkill(itemdata.metadata.Skill);
    }
    /// <summary>
    /// Removes every queued skill from skills and empties the queue.
    /// </summary>
    private void CheckRemoveSkill()
    {
        for (int i = 0; i < removedSkills.Count; ++i)
        {
            Skill.BaseSkill skill = removedSkills[i];
            skills.Remove(skill);
        }

        removedSkills.Clear();
    }
    /// <summary>
    /// Every skill loop skips null, disabled and destroyed skills. Skills queued for removal keep
    /// ticking until the flush.
    /// </summary>
    private void UpdateSkill()
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.UpdateSkill();
        }
    }

    // event processs
    private void OnOrtherSkillActivedForSkill(Skill.BaseSkill activedSkill)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }

            if (activedSkill == skill)
            {
                continue;
            }
            skill.OnOrtherSkillActived(activedSkill);
        }
    }
    private void OnEnterSkill()
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnEnter();
        }
    }
    private void OnFiredSkill()
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnFired();
        }
    }
    private void OnSkillButtonClickSkill()
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnSkillButtonClick();
        }
    }
    private void OnLandingSkill()
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnLanding();
        }
    }
    public void OnAnybodyLandingSkill(Character landing)
    {

        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnAnybodyLanding(landing);
        }
    }
    private void OnEngageedSkill(Character target)
    {

        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnEngageed(target);
        }
    }
    /// <summary>
    /// The HP callback loops stop at the first skill that cancels the event or marks it to ignore
    /// callbacks.
    /// </summary>
    private void OnHitSkill(HPEvent ownerHPDecEvent, HPEvent targetHPDecEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnHit(ownerHPDecEvent, targetHPDecEvent);
            if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnDoShotSkill(HPEvent targetHPDecEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.DoShot(targetHPDecEvent);
            if (targetHPDecEvent.IsCanceld || targetHPDecEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnBeShotSkill(HPEvent ownerHPDecEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.BeShot(ownerHPDecEvent);
            if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void DoDieSkill(HPEvent hpEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.DoDie(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnKillSkill(HPEvent hpEvent)
    {

        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnKill(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnAnybodyDeadSkill(HPEvent hpEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnAnybodyDead(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnDecOwnerHPSkill(HPEvent hpEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnDecOwnerHP(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnDecEnemyHPSkill(HPEvent hpEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnDecEnemyHP(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnIncHPSkill(HPEvent hpEvent)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnIncHP(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnStartFeverInEnmyShipSkill()
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnStartFever();
        }
    }
    private void OnFinishFeverInEnemyShipSkill()
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            Skill.BaseSkill skill = skills[i];
            if (skill == null || skill.enabled == false || skill.Destroyed == true)
            {
                continue;
            }
            skill.OnFinishFever();
        }
    }
    #endregion
    #region [Status Effect]
    /// <summary>
    /// Destroys live effects, then empties lists and counters directly, without running the removal
    /// flush.
    /// </summary>
    private void Destroy_EventStatusEffect()
    {
        DestroyStatusEffect();
        StatusMetaCounterList.Clear();
        StatusTypeCounterList.Clear();
        StatusEffectList.Clear();
        RemovedStatusEffects.Clear();
        StatusRegist.Clear();
    }
    
    /// <summary>
    /// Destroys effects whose Metadata is this exact object; with count 0 every match is destroyed.
    /// Returns whether any matched.
    /// </summary>
    public bool RemoveStatusEffect(Metadata.StatusEffect metadata, int count = 0, Character caster = null, Skill.BaseSkill castSkill = null)
    {
        bool isFind = false;

        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];

            if (statusEffect.Metadata == metadata)
            {
                statusEffect.Destroy();
                isFind = true;
            }

            if (count != 0)
            {
                count -= 1;
                if (count == 0)
                {
                    return isFind;
                }
            }
        }

        return isFind;
    }
    /// <summary>
    /// Destroys every effect of exactly this runtime type. Destroyed entries stay in the list,
    /// skipped by the Destroyed checks, until they are removed.
    /// </summary>
    public bool RemoveStatusEffectType(Type type)
    {
        bool isFind = false;


        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];

            if (statusEffect.GetType() == type)
            {
                statusEffect.Destroy();
                isFind = true;
            }
        }

        return isFind;
    }
    /// <summary>
    /// True when the type counter, keyed by the type's full name, is above zero.
    /// </summary>
    public bool IsState(Type type)
    {
        int count;
        if (StatusTypeCounterList.TryGetValue(type.ToString(), out count) == false)
        {
            return false;
        }
        if (count <= 0)
        {
            return false;
        }

        return true;
    }
    public void RemoveStatusEffectByStatusEffect(StatusEffect.StatusEffect component)
    {
        RemovedStatusEffects.Add(component);
    }
    /// <summary>
    /// Registered types are refused by CheckAddable until Destroy clears the list.
    /// </summary>
    public void AddStatusEffectRegist(Type type)
    {
        StatusRegist.Add(type);
    }
    /// <summary>
    /// Reflection: a type in StatusReflections is applied to the caster instead, with this unit as
    /// caster and isReflrected true so it cannot bounce back again; nothing lands here and null is
    /// returned. When limits refuse the type, an override-type limit destroys the first existing
    /// instance and adds the new one anyway. An exception in Init discards the new effect and
    /// returns null.
    /// </summary>
    public StatusEffect.StatusEffect AddStatusEffect(Type type, float duration = 0, int[] values = null, Character casterCharacter = null, Skill.BaseSkill castSkill = null, bool isReflrected = false)
    {
        StatusEffect.StatusEffectTypeLimit att = StatusEffect.StatusEffect.GetTypeLimit(type);

        if (type == null)
        {
            return null;
        }

        if (StatusReflections.Contains(type) && isReflrected == false)
        {
            casterCharacter.AddStatusEffect(type, duration, values, this, castSkill, true);
            return null;
        }
        // isAddable ?
        if (!CheckAddable(type, att))
        {
            if (att == null || att.IsOverride == false)
            {
                return null;
            }
            else
            {
                for (int i = 0; i < StatusEffectList.Count; ++i)
                {
                    StatusEffect.StatusEffect effect = StatusEffectList[i];
                    if (effect == null)
                    {
                        continue;
                    }
                    if (effect.GetType() != type)
                    {
                        continue;
                    }
                    effect.Destroy();
                    break;
                }
            }
        }

        StatusEffect.StatusEffect tryAdd = StatusEffect.StatusEffect.NewStatusEffect(type);

        if (tryAdd == null)
        {
            Util.Debug.LogError("Could not added Component| Type : " + type);
            return null;
        }
        try
        {
            tryAdd.Init(this, duration, values, casterCharacter, castSkill);
        }
        catch
        {
            return null;
        }
        AddedStatusEffect(tryAdd);
        return tryAdd;
    }
    /// <summary>
    /// Metadata form: the same flow, but CheckAddable also applies the per-metadata limit.
    /// </summary>
    public StatusEffect.StatusEffect AddStatusEffect(Metadata.StatusEffect metadata, Character caster = null, Skill.BaseSkill castSkill = null, bool isReflrected = false)
    {
        if (metadata == null)
        {
            Util.Debug.LogError("Try add null StatusEffect");
            return null;
        }
        if (metadata.Type == null)
        {
            Util.Debug.LogError("Could not find type| Type : StatusEffect." + metadata.Type);
            return null;
        }
        // 리플렉트 체크
        if (StatusReflections.Contains(metadata.Type) && isReflrected == false)
        {
            caster.AddStatusEffect(metadata, this, null, true);
            return null;
        }

        Type type = metadata.Type;

        StatusEffect.StatusEffectTypeLimit att = StatusEffect.StatusEffect.GetTypeLimit(type);

        // isAddable ?
        if (!CheckAddable(type, att, metadata))
        {
            if (att == null || att.IsOverride == false)
            {
                return null;
            }
            else
            {
                for (int i = 0; i < StatusEffectList.Count; ++i)
                {
                    StatusEffect.StatusEffect effect = StatusEffectList[i];
                    if (effect == null)
                    {
                        continue;
                    }
                    if (effect.GetType() != type)
                    {
                        continue;
                    }
                    effect.Destroy();
                    break;
                }
            }
        }

        StatusEffect.StatusEffect tryAdd = StatusEffect.StatusEffect.NewStatusEffect(type);

        if (tryAdd == null)
        {
            Util.Debug.LogError("Could not added Component| Type : " + type);
            return null;
        }
        try
        {
            tryAdd.Init(metadata, this, caster, castSkill);
        }
        catch
        {
            return null;
        }
        AddedStatusEffect(tryAdd);
        return tryAdd;
    }

    /// <summary>
    /// Each DurationReduce for the matching type shrinks the duration by its rate in turn: 10 with
    /// two 0.2 reducers gives 8, then 6.4.
    /// </summary>
    public float GetDurationReduce(Type type, float duration)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.DurationReduce tempStatusEffect = StatusEffectList[i] as StatusEffect.DurationReduce;
            if (tempStatusEffect == null)
            {
                continue;
            }

            if (tempStatusEffect.GetReduceType() != type)
            {
                continue;
            }

            duration -= duration * tempStatusEffect.GetDurationReduceRate();
        }

        return duration;
    }
    /// <summary>
    /// Returns the first effect of exactly this type, including destroyed ones still in the list.
    /// </summary>
    public StatusEffect.StatusEffect GetStatusEffect(Type type)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            if (StatusEffectList[i].GetType() != type)
            {
                continue;
            }

            return StatusEffectList[i];
        }
        return null;
    }

    /// <summary>
    /// Refuses registered types, then types over their per-metadata limit, then types over their
    /// per-type limit. Missing counters count as 0.
    /// </summary>
    private bool CheckAddable(Type type, StatusEffect.StatusEffectTypeLimit att, Metadata.StatusEffect meta = null)
    {
        if (type == null)
        {
            return false;
        }

        if (StatusRegist.Contains(type))
        {
            return false;
        }

        int count;
        if (meta != null)
        {
            if (StatusMetaCounterList.TryGetValue(meta.Id, out count) == false)
            {
                count = 0;
            }
            if (!StatusEffect.StatusEffect.CheckMetaLimit(meta, count))
            {
                return false;
            }
        }

        if (StatusTypeCounterList.TryGetValue(type.ToString(), out count) == false)
        {
            count = 0;
        }
        if (!StatusEffect.StatusEffect.CheckTypeLimit(count, att))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Counts the new effect by type name and, when it has metadata, by metadata id, then adds it
    /// to the list. Always returns true.
    /// </summary>
    private bool AddedStatusEffect(StatusEffect.StatusEffect effect)
    {
        int count;
        if (StatusTypeCounterList.TryGetValue(effect.GetType().ToString(), out count) == false)
        {
            count = 0;
            StatusTypeCounterList.Add(effect.GetType().ToString(), count);
        }
        StatusTypeCounterList[effect.GetType().ToString()]++;

        if (effect.Metadata != null)
        {
            if (StatusMetaCounterList.TryGetValue(effect.Metadata.Id, out count) == false)
            {
                count = 0;
                StatusMetaCounterList.Add(effect.Metadata.Id, count);
            }
            StatusMetaCounterList[effect.Metadata.Id]++;
        }


        StatusEffectList.Add(effect);
        return true;
    }
    /// <summary>
    /// Applies queued removals. For effects with metadata the type counter drops only when the last
    /// instance of a metadata id goes. Effects without metadata drop the type count on each removal.
    /// </summary>
    private void CheckRemoveStatusEffect()
    {
        // Example with two instances of one metadata id: the first removal lowers the id count to
        // 1, and the second drops the id and decrements the type count once.
        for (int i = 0; i < RemovedStatusEffects.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = RemovedStatusEffects[i];

            string statusEffectTypeStr = statusEffect.GetType().ToString();

            // 지워주고
            StatusEffectList.Remove(statusEffect);

            int count;
            if (statusEffect.Metadata != null && StatusMetaCounterList.TryGetValue(statusEffect.Metadata.Id, out count))
            {
                count -= 1;
                if (count <= 0)
                {
                    if (StatusTypeCounterList.ContainsKey(statusEffect.GetType().ToString()))
                    {
                        StatusTypeCounterList[statusEffect.GetType().ToString()]--;
                    }

                    StatusMetaCounterList.Remove(statusEffect.Metadata.Id);
                }
                else
                {
                    StatusMetaCounterList[statusEffect.Metadata.Id] -= 1;
                }
            }
            else if (statusEffect.Metadata == null && StatusTypeCounterList.ContainsKey(statusEffectTypeStr))
            {
                StatusTypeCounterList[statusEffectTypeStr]--;
            }
        }

        RemovedStatusEffects.Clear();
    }
    /// <summary>
    /// Called by StateReset after zeroing. Each live effect adds its flags and any reflection types
    /// not yet listed.
    /// </summary>
    private void StateResetStatusEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }

            if (statusEffect.SkillDisable)
            {
                SkillDisable += 1;
            }

            if (statusEffect.MoveDisable)
            {
                MoveDisable += 1;
            }

            if (statusEffect.AIDisable)
            {
                AIDisable += 1;
            }

            if (statusEffect.EngageDisable)
            {
                EngageDisable += 1;
            }

            if (statusEffect.SmartRangeAI)
            {
                smartRangeAi += 1;
            }

            if (statusEffect.JumpDisable)
            {
                JumpDisable += 1;
            }

            if (statusEffect.DiableBeHit)
            {
                DiableBeHit += 1;
            }

            if (statusEffect.DiableDoHit)
            {
                DiableDoHit += 1;
            }

            if (statusEffect.SpineAnimDisable)
            {
                SpineAnimDisable += 1;
            }

            if (string.IsNullOrEmpty(statusEffect.FixSpineAnim) == false)
            {
                FixSpineAnim.Add(statusEffect.FixSpineAnim);
            }

            if (statusEffect.DiableUpdateFace)
            {
                DiableUpdateFace += 1;
            }

            if (statusEffect.TeamSearchDisable)
            {
                TeamSearchDisable += 1;
            }

            if (statusEffect.DisplayDisable)
            {
                DisplayDisable += 1;
            }

            if (statusEffect.StatusReflections != null)
            {
                for (int j = 0; j < statusEffect.StatusReflections.Count; j++)
                {
                    Type tempType = statusEffect.StatusReflections[j];
                    if (tempType == null)
                        continue;
                    if (StatusReflections.Contains(tempType))
                        continue;
                    StatusReflections.Add(tempType);
                }
            }
        }
    }
    /// <summary>
    /// Adds each live effect's flat modifiers on top of the base stats CalcStatus has just
    /// restored, so repeated recalculation does not accumulate.
    /// </summary>
    private void CalcEffectStatusEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }

            Attack += statusEffect.Attack;
            Defence += statusEffect.Defence;
            MaxHp += statusEffect.MaxHp;
            Weight += statusEffect.Weight;
            Speed += statusEffect.Speed;
            Push += statusEffect.Push;
            Size += statusEffect.Size;
            RangeAttackPeriod += statusEffect.RangeAttackPeriod;
            RangeAttackRadius += statusEffect.RangeAttackRadius;

            LandingImpactRange += statusEffect.LandingImpactRange;
            LandingImpactToHight += statusEffect.LandingImpactToHight;
            LandingImpactToSame += statusEffect.LandingImpactToSame;
            LandingImpactToLow += statusEffect.LandingImpactToLow;

            DecHpRate += statusEffect.DecHpRate;
            InHpRate += statusEffect.InHpRate;
        }
    }
    private void UpdateStatusEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.UpdateStatusEffect();
        }
    }
    /// <summary>
    /// Calls Destroy on each live effect; list cleanup is left to the callers.
    /// </summary>
    private void DestroyStatusEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.Destroy();
        }
    }

    // event processs
    private void OnOrtherSkillActivedStatusEffect(Skill.BaseSkill skill)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];

            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnOrtherSkillActived(skill);
        }
    }
    private void OnEnterStatusEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnEnter();
        }
    }
    private void OnFiredStatusEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnFired();
        }
    }
    private void OnLandingStatusEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnLanding();
        }
    }
    private void OnAnybodyLandingStatusEffect(Character targget)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnAnybodyLanding(targget);
        }
    }
    private void OnEngagedStatusEffect(Character targget)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnEngaged(targget);
        }

    }
    /// <summary>
    /// Same stop rule as the skill loops: the first effect that cancels or sets the ignore flag
    /// ends the loop, and OnHit then skips the skills as well.
    /// </summary>
    private void OnHitStatusEffect(HPEvent ownerHPDecEvent, HPEvent targetHPDecEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnHit(ownerHPDecEvent, targetHPDecEvent);

            if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnDoShotStatusEffect(HPEvent targetHPDecEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.DoShot(targetHPDecEvent);
            if (targetHPDecEvent.IsCanceld || targetHPDecEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnBeShotStatusEffect(HPEvent ownerHPDecEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.BeShot(ownerHPDecEvent);
            if (ownerHPDecEvent.IsCanceld || ownerHPDecEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void DoDieStatusEffect(HPEvent hpEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.DoDie(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnKillStatusEffect(HPEvent hpEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnKill(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnDecEnemyHPStatusEffect(HPEvent hpEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnDecTargetHP(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnDecOwnerHPStatusEffect(HPEvent hpEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnDecOwnerHP(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnIncHPStatusEffect(HPEvent hpEvent)
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.OnIncHP(hpEvent);
            if (hpEvent.IsCanceld || hpEvent.IsIgnorSkillStatusEvent)
            {
                break;
            }
        }
    }
    private void OnStartFeverInEnemyShipEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.StartFeverInEnemyShip();
        }
    }
    private void OnFinishFeverInEnemyShipEffect()
    {
        for (int i = 0; i < StatusEffectList.Count; ++i)
        {
            StatusEffect.StatusEffect statusEffect = StatusEffectList[i];
            if (statusEffect == null || statusEffect.enabled == false || statusEffect.Destroyed == true)
            {
                continue;
            }
            statusEffect.FinishFeverInEnemyShip();
        }
    }
    #endregion
    #region [NPC]
    private FreemodeAI GetCurFreeAIType()
    {
        if (curFreeAI == null)
            return FreemodeAI.Unknown;

        return curFreeAI.GetAIType();
    }

    public void SetdefaultFreeAi(Enums.CardMeta.AI ai)
    {
        defaultFreeAi = ai;
    }
    public void FreemodeAiOff()
    {
        FreemodeAIOn = false;
        CurAi = Enums.CardMeta.AI.Stay;
    }
    public void ResetCToCTime()
    {
        CToCCoolTime = 0.0f;
    }
    public void SetCautionState(bool b)
    {
        CautionState = b;
    }
    public bool GetCautionState()
    {
        return CautionState;
    }
    #endregion

    #region [NPCMamager(free mode ai usually)]
    /// <summary>
    /// Random starting timers keep units from idling in step: CoolTimer 0..150, CToC 0..60, emote
    /// 0..1200.
    /// </summary>
    private void InitFreemodeAI()
    {
        CoolTimer = Util.Random.IRange(0, 150);
        CToCCoolTime = Util.Random.IRange(0, 60);
        randEmoteTime = Util.Random.IRange(0, (int)randEmoteCheckTime);
        curFreeAI = null;
        AdvantageCooltime = 300.0f;
        CautionState = false;
        FreemodeAIOn = true;
        defaultFreeAi = Enums.CardMeta.AI.Wander;
    }
    /// <summary>
    /// Free mode runs only for player units whose metadata AI is not Stay, and only while the game
    /// state is Start; leaving Start terminates a running free AI. A running free AI ends when its
    /// Update returns false. Otherwise CoolTimer gains 0.1 per tick and a dance starts past 300;
    /// until then the default free mode is applied and meetings and emotes are tried.
    /// </summary>
    private void UpdateFreeModeAI()
    {
        if(FreemodeAIOn == false) // 전투BGM 나오면 작동 정지.
        {
            return;
        }

        if (CurTeam != Enums.Pirate.Team.Player)
        {
            return;
        }

        if (metadata != null)
        {
            if (metadata.AI == Enums.CardMeta.AI.Stay)
            {
                return;
            }
        }

        // 배틀시작하면 지워준다.
        if (Scene.InGameScene.Instance != null)
        {
            if (Scene.InGameScene.Instance.GetState() != Scene.InGameScene.GameState.Start)
            {
                if (curFreeAI != null)
                {
                    curFreeAI.Terminate();
                    curFreeAI = null;
                }
                return;
            }
        }

        if (forcedAnimation)
        {
            return;
        }

        if (curFreeAI != null)
        {
            bool isContiue = curFreeAI.Update();
            if (isContiue == false)
            {
                curFreeAI = null;
            }
        }
        else
        {
            CoolTimer += 0.1f;
            if (CoolTimer > AdvantageCooltime)
            {
                // The next dance wait restarts between 0 and 50, so later dances come roughly 2500
                // to 3000 ticks apart.
                CoolTimer = Util.Random.IRange(0, 50);

                if(curSector == null)
                {
                    return;
                }
                int dice = Util.Random.IRange(0, 100);

                curFreeAI = new FreeModeAI_Dancing();
                curFreeAI.Init(this);
            }
            else
            {
                CurAi = defaultFreeAi;
                UpdateCToC();
                UpdateRandEmote();
            }
        }
    }
    /// <summary>
    /// Runs once CToCCoolTime reaches 40 (400 ticks), and only while this unit is SIDE. It looks at
    /// SIDE neighbours within 3 units. A dancing neighbour makes this unit join the dance with both
    /// facing each other, and sets the cooldown to 50..100. Otherwise a neighbour facing this unit
    /// gets a salute and a 0..50 cooldown. With neither, the check repeats next tick.
    /// </summary>
    private void UpdateCToC()
    {
        CToCCoolTime += 0.1f;

        if(CToCCoolTime < CtoCCoolTimeMax)
        {
            return;
        }
        if(moveType != Enums.Navi.MoveType.SIDE)
        {
            return;
        }

        if(curSector == null)
        {
            return;
        }

        Character friend = null;
        Character dancer = null;
        for (int i = 0; i < curSector.listCharcter.Count; ++i)
        {
            Character mapChar = curSector.listCharcter[i] as Character;
            if(mapChar == this)
            {
                continue;
            }
            if (mapChar == null)
            {
                continue;
            }
            if (mapChar.moveType != Enums.Navi.MoveType.SIDE)
            {
                continue;
            }
            Vector2 vec = mapChar.GetWorldPos() - GetWorldPos();
            if (vec.magnitude < 3f)
            {
                if (mapChar.GetCurFreeAIType() == FreemodeAI.Dancing)
                {
                    dancer = mapChar;
                }

                if (vec.magnitude > 0.1f)
                {
                    // Friend test: a neighbour to the right that faces left while this unit faces
                    // right, or the mirror case, so that both face each other. The last match in
                    // the list wins.
                    if (vec.x > 0.0f)
                    {
                        if (mapChar.curFaceDir < this.curFaceDir)
                        {
                            friend = mapChar;
                        }
                    }
                    else
                    {
                        if (mapChar.curFaceDir > this.curFaceDir)
                        {
                            friend = mapChar;
                        }
                    }
                }
            }
        }

        if (dancer != null)
        {
            if (curFreeAI == null)
            {
                curFreeAI = new FreeModeAI_Dancing();
                curFreeAI.Init(this);
                Vector3 vec = dancer.GetWorldPos() - GetWorldPos();
                UpdateFace(vec);
                dancer.UpdateFace(-vec);
            }
            CToCCoolTime = Util.Random.IRange(50, 100);
        }
        else if (friend != null)
        {
            CToCCoolTime = 0.0f;
            Vector3 vec = friend.GetWorldPos() - GetWorldPos();
            UpdateFace(vec);
            ForcedAnimation("StayAction_Salute");
            SetNextDirection(GetWorldPos());
            CToCCoolTime = Util.Random.IRange(0, 50);
            CurAi = Enums.CardMeta.AI.Stay;
        }
    }
    /// <summary>
    /// Past 1200 the timer restarts at a random 0..600 and a roll picks the emote clip, with Rush
    /// for any roll above 3. The emote starts only when no free AI is running, but the timer resets
    /// either way.
    /// </summary>
    private void UpdateRandEmote()
    {
        randEmoteTime += 0.1f;

        if(randEmoteTime > randEmoteCheckTime)
        {
            randEmoteTime = Util.Random.IRange(0, (int)(randEmoteCheckTime * 0.5f));
            int rand = Util.Random.IRange(0, 5);
            string emote = "StayAction_Angry";//화냄
            if(rand == 0)
            {
                emote = "StayAction_Angry";//화냄
            }
            else if(rand == 1)
            {
                emote = "StayAction_Cry";//욺
            }
            else if(rand == 2)
            {
                emote = "StayAction_HaHaHa";//하하
            }
            else if(rand == 3)
            {
                emote = "StayAction_Horay";//호우
            }
            else
            {
                emote = "StayAction_Rush";//푸쉬
            }
            if (curFreeAI == null)
            {
                FreeModeAI_Emote aiTemp = new FreeModeAI_Emote();
                aiTemp.Init(this, emote);
                curFreeAI = aiTemp;
            }
        }

    }
    #endregion
    #region [Movement]
    public Enums.Navi.MoveType GetMoveType()
    {
        return moveType;
    }
    public void SetMoveType(Enums.Navi.MoveType m)
    {
        moveType = m;
    }

    public bool GetIsJump()
    {
        return isJump;
    }
    /// <summary>
    /// Any new push cancels SuperFlying; OnFireSuper sets it again afterwards.
    /// </summary>
    public void SetPushVector(Vector2 p)
    {
        pushVector = p;
        SuperFlying = false;
    }
    public Vector2 GetPushVector()
    {
        return pushVector;
    }

    public Vector2 GetNextDirection()
    {
        return nextDirection;
    }

    public void SetNextDirection(Vector2 pos)
    {
        nextDirection = pos;
        moveOn = true;
    }

    /// <summary>
    /// Ends a flight. Every enemy in neighbouring sectors within LandingImpactRange of a point 0.3
    /// above the unit is hit. Enemies this class beats score 3, 2 or 1 for being within a quarter,
    /// half or full range. A total of 3 or more is Perfect, 2 Excellent, 1 Good, with bigger
    /// effects, shake and fever, scaling damage by LandingImpactToLow, ToLow or ToSame; 0 uses
    /// ToHight. Example: range 4 with favoured enemies at 1.5 and 3 scores 3, Perfect.
    /// </summary>
    protected void FireLanding()
    {
        SuperFlying = false;
        IsFiring = false;

        // set push vector zero
        pushVector = Vector3.zero;

        LandingWaitTime = 6f;

        // Without a sector nobody is hit and no effects play, but the flight state has already
        // been cleared.
        if (curSector == null)
        {
            return;
        }

        // list
        List<Character> LandingCharacter = new List<Character>();

        // calc list
        float chkRange = LandingImpactRange;
        int perfectCheck = 0;

        List<NaviSector> openedSector = new List<NaviSector>();
        NaviSector.GetNeighborSector(curSector, ref openedSector);

        for (int j = 0; j < openedSector.Count; ++j)
        {
            NaviSector tempSector = openedSector[j];
            for (int i = 0; i < tempSector.listCharcter.Count; ++i)
            {
                Character target = tempSector.listCharcter[i] as Character;

                if (target == null)
                    continue;

                if (target.CurTeam == CurTeam)
                {
                    continue;
                }

                Vector2 temp = this.GetWorldPos();
                temp.y += 0.3f;

                Vector2 gap = target.GetWorldPos() - temp;

                if (chkRange > gap.magnitude)
                {
                    LandingCharacter.Add(target);
                    float rate = 1.0f;
                    rate = Util.Math.CalcAttacRate(metadata.Class, target.metadata.Class);

                    if (rate > 1f)
                    {
                        if (gap.magnitude < chkRange * 0.25f)
                        {
                            perfectCheck += 3;
                        }
                        else if (gap.magnitude < chkRange * 0.5f)
                        {
                            perfectCheck += 2;
                        }
                        else
                        {
                            perfectCheck += 1;
                        }
                    }
                }
            }
        }

        // boom eff
        GameObject effectTemp = Scene.InGameScene.EffectAssetBundles.FX_Boomb2;
        float landingHP = LandingImpactToHight;
        float camShakeRate = .2f;

        if (perfectCheck >= 3)
        {
            effectTemp = Scene.InGameScene.EffectAssetBundles.FX_BoombAdBig;
            Effect.BaseEffect textTemp = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Font_Perfect, gameObject, gameObject);
            camShakeRate = 1f;
            landingHP = LandingImpactToLow;

            UserDataManager.Instance.IncFever(50);
        }
        else if (perfectCheck >= 2)
        {
            effectTemp = Scene.InGameScene.EffectAssetBundles.FX_BoombAdBig;
            Effect.BaseEffect textTemp = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Font_Excellent, gameObject, gameObject);
            camShakeRate = 0.7f;
            landingHP = LandingImpactToLow;

            UserDataManager.Instance.IncFever(40);
        }
        else if (perfectCheck >= 1)
        {
            Effect.BaseEffect textTemp = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Font_Good, gameObject, gameObject);
            effectTemp = Scene.InGameScene.EffectAssetBundles.FX_BoombAd;
            camShakeRate = 0.5f;
            landingHP = LandingImpactToSame;
            UserDataManager.Instance.IncFever(20);
        }

        // Own landing callbacks first, then those of every other live, engaging teammate.
        OnLanding();

        // skill processs
        for (int i = 0; i < CharacterManager.Instance.CharacterList.Count; ++i)
        {
            Character target = CharacterManager.Instance.CharacterList[i];
            if (target == null)
                continue;

            if (target == this)
                continue;

            if (target.gameObject.activeSelf == false)
            {
                continue;
            }

            if (target.EngageDisable > 0)
            {
                continue;
            }

            if (!target.IsLive)
            {
                continue;
            }

            if (target.GetCurTeam() != GetCurTeam())
            {
                continue;
            }
            target.OnAnybodyLanding(this);
        }

        for (int i = 0; i < LandingCharacter.Count; ++i)
        {
            Character targetChar = LandingCharacter[i];

            Character.HPEvent hpEvent = targetChar.Hit(this);
            // Hit's value is caster.Attack; the landing scale multiplies the final value before
            // Process.
            hpEvent.FinValue *= landingHP;

            hpEvent.Process();
            Vector2 pushVec = targetChar.GetPushVector();
            // Extra lift of 2.1 on top of whatever push Process set.
            pushVec.y += 2.1f;
            targetChar.SetPushVector(pushVec);
        }
		
        // camera vibration
		CameraManager.Instance.CameraShake(1f, camShakeRate);
        

        // effect
        Effect.BaseEffect boomEffect = Effect.BaseEffect.CreateEffectFromPrefab(effectTemp, gameObject, gameObject);

        if (boomEffect == null)
            return;

        Vector3 pos = GetWorldPos();
        pos.y += 0.3f;
        pos.z -= 1f;

        boomEffect.transform.position = pos;
    }


    /// <summary>
    /// Ballistic step for knockback, flights and falls. Grounded units with no vertical push return
    /// at once. Otherwise the unit moves by pushVector × 0.04 and loses 1 of vertical speed per
    /// tick: a launch of (10, 20) first moves 0.4 right and 0.8 up and peaks after 20 ticks. On
    /// contact it lands, bounces, dies in the water or gets rescued.
    /// </summary>
    public virtual void UpdateJump()
    {
        isJump = false;

        if (JumpDisable > 0)
        {
            return;
        }


        if (isPrision)
        {
            return;
        }

        float groundY = curGroundPos.y;

        float gap = groundY - GetWorldPos().y;

        // not jump
        if (pushVector.y == 0f && gap > fConst_GroundL)
        {
            return;
        }



        // jump start
        isJump = true;
        Vector2 ground = new Vector2();
        bool gotonext = false;

        // Predicted x after this tick; a super shot ignores the ground until this passes
        // fireTargetPos.x.
        float xPos = GetWorldPos().x + pushVector.x * 0.04f;

        // Fire의 경우 다른 Stage에 대한 처리를  한다면 여기를 봐야함.
        NaviSector TempS = null;
        if (SuperFlying == false || fireTargetPos.x < xPos)
        {
            // Probe along this tick's displacement, without the 0.3 lift.
            TempS = GetSmartSector(pushVector * 0.04f, ref ground, true, false);

            if (TempS != null)
            {
                bool cnddTest = true;

                if (Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.CurMode != Enums.Ingame.GameMode.Colosseum && Scene.InGameScene.Instance.CurMode != Enums.Ingame.GameMode.Arena)
                {
                    // In the game scene, outside Colosseum and Arena, a flying unit may not land
                    // back on its launch stage.
                    if (IsFiring == true && TempS.parentStage == orignNaviStage)
                    {
                        cnddTest = false;
                    }
                }

                if (cnddTest == true)
                {
                    // Lands directly only on a side sector, and only while falling.
                    if (TempS.GetMoveType() == Enums.Navi.MoveType.SIDE && pushVector.y < 0.0f)
                    {
                        gotonext = true;
                    }
                }
            }
        }
        Vector2 temp;
        if (SuperFlying == false || fireTargetPos.x < xPos)
        {
            // 자기네 스테지에 문제가 생기면 그거 피해서 지형을 만든다.
            if (IsFiring && !gotonext)
            {
                UpdateFace(pushVector);
                Vector2 pos1 = transform.position;
                Vector2 pos2 = pos1;
                pos2 += pushVector * 0.04f;

                Vector2 hitPos = new Vector2();

                // Flying into the launch stage's geometry lands the unit at the hit point.
                if (NaviManager.Instance.IsCollideLine(pos1, pos2, ref hitPos, orignNaviStage))
                {
                    FireLanding();
                    transform.position = hitPos;
                    return;
                }
            }
        }

        if (curSector != null)
        {
            // In cabins and IsSafeArea sectors, for units neither flying nor springing, horizontal
            // knockback is dropped when the next spot is not in a neighbouring sector, which keeps
            // the unit inside.
            if (curSector.IsCabin() || curSector.IsSafeArea())
            {
                if (IsFiring == false)
                {
                    if (IsUseSpring == false)
                    {
                        Vector2 ground1 = new Vector2();
                        Vector2 desiredPos = GetWorldPos();
                        desiredPos += pushVector * 0.04f;
                        desiredPos.y += 0.3f;
                        Vector2 checkPos = desiredPos;
                        checkPos.y += -100f;
                        NaviSector sector = NaviManager.Instance.GetCurMySectorWorldPos(desiredPos, checkPos, ref ground1);

                        if (NaviSector.IsNeighborSector(curSector, sector) == false)
                        {
                            pushVector.x = 0.0f;
                        }
                    }
                }
            }
        }

        if (!gotonext)
        {
            transform.Translate(pushVector * 0.04f);
        }
        else
        {
            // Snap onto the found ground and refresh the sector at once.
            curGroundPos = temp = ground;
            curGroundPosforRange = temp;
            transform.position = new Vector3(curGroundPos.x, curGroundPos.y);
            gap = 0;

            UpdateSector();
        }

        // gravity
        pushVector.y -= 1f;

        // tlQualified marks contact: for flights, a probe landing or falling below y -8;
        // otherwise, falling while within the ground tolerance.
        bool tlQualified = false;

        if (IsFiring)
        {
            if (gotonext==true)
            {
                tlQualified = true;
            }

            temp = GetWorldPos();
            if (temp.y < -8.0f)
                tlQualified = true;
        }
        else
        {
            if (gap > fConst_GroundL && pushVector.y < 0.0f)
                tlQualified = true;
        }

        if (tlQualified)
        {
            if (IsLive == false)
            {
                return;
            }

            if (curSector == null)
            {
                // No ground under the unit means water. A Mermaid unit is relaunched toward the
                // enemy ship, with half the x offset and 25 upward, and the effect is used up.
                if (MermaidOn > 0 && Scene.InGameScene.Instance != null)
                {
                    IsFiring = false;

                    ShipMap enemyShip = Scene.InGameScene.Instance.enemyShip;
                    Vector3 targetPos = enemyShip.transform.position - transform.position;
                    Vector2 mermaidPush = new Vector2(targetPos.x * 0.5f, 25f);
                    SetPushVector(mermaidPush);
                    SuperFlying = false;
                    RemoveStatusEffectType(typeof(StatusEffect.Mermaid));
                    return;
                }

                // Player
                if (CurTeam == Enums.Pirate.Team.Player)
                {
                    // Player units are rescued instead of dying when the user level is 1 or below,
                    // or when flying in auto play. They are placed 10 above the player ship, sent
                    // home and given 100 gunpowder, and the deck is refreshed.
                    if (UserDataManager.Instance.UserLevel <= 1 ||
                        (IsFiring == true && Scene.InGameScene.Instance.GetIsAutoPlay() == true))
                    {
                        if (Scene.InGameScene.Instance != null)
                        {
                            Vector2 shipPos = Scene.InGameScene.Instance.myShip.GetPos();

                            shipPos.y += 10f;
                            this.transform.position = shipPos;
                            pushVector = Vector2.zero;
                            IsFiring = false;
                            SuperFlying = false;
                            CurAi = Enums.CardMeta.AI.ReturnHome;

                            // Give Gunpowder
                            UserDataManager.Instance.IncGunpowder(100);

                            // refresh deck
                            UI.InGameDeckPanel deckPanel;
                            if (UIManager.Instance.TryGetPanel(out deckPanel))
                            {
                                deckPanel.RefreshUI();
                            }

                            // Level 1 only: a random talk number 100..107 chooses the speaker
                            // (4014 up to 102, 4015 up to 105, 4016 above), and the camera moves
                            // to the ship.
                            if (UserDataManager.Instance.UserLevel <= 1)
                            {
                                int talkNum = UnityEngine.Random.Range(100, 108);
                                Metadata.Text talkData = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.Narr, talkNum));
                                UI.CharacterTalkPanel talkPanel = UIManager.Instance.Show<UI.CharacterTalkPanel>();

                                int uid_Base = 4014;
                                if (talkNum <= 102)
                                {
                                    uid_Base = 4014;
                                }
                                else if (talkNum <= 105)
                                {
                                    uid_Base = 4015;
                                }
                                else
                                {
                                    uid_Base = 4016;
                                }

                                talkPanel.Init(talkData, uid_Base);

                                Vector2 talkShipPos = Scene.InGameScene.Instance.myShip.GetPos();
                                CameraManager.Instance.SetDesirePos2(talkShipPos, 3f);
                            }

                            return;
                        }
                    }
                }

                // Not player
                Dead();
                // Everyone else has just died in the water; motion stops and a splash plays.
                pushVector = Vector3.zero;
                Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Water_Fall, gameObject, gameObject);

                return;
            }
            else
            {
                if (IsFiring)
                {
                    // Landing on a jump sector while flying reverses the vertical speed and adds
                    // 1, bouncing the unit back up.
                    if (curSector.IsJump())
                    {
                        float waterJumpDirY = 1.0f;
                        pushVector.y = -pushVector.y + waterJumpDirY;
                        return;
                    }
                    if (SuperFlying == false)
                    {
                        for (int i = 0; i < curSector.listMapObj.Count; ++i)
                        {
                            MapObject tempMO = curSector.listMapObj[i] as MapObject;
                            if (tempMO == null)
                            {
                                continue;
                            }

                            if (tempMO.MOJ == null)
                            {
                                continue;
                            }
                            // A map object may take over the landing; if so, this tick ends here.
                            if (tempMO.MOJ.MapObjectEnterCheck(this))

                                return;
                        }
                    }
                }

                transform.position = curGroundPos;

                // Bounce: vertical speed is reflected and damped by contact count, half with a cap
                // of 5 on the first contact, half on the second, zero on the third. A fall at -3
                // leaves at 1.5 after the first contact, and the third contact always stops it.
                pushVector.y = -pushVector.y;

                if (jumpCnt <= 0)
                {
                    pushVector *= 0.5f;

                    if (pushVector.magnitude > 5f)
                    {
                        pushVector.Normalize();
                        pushVector *= 5f;
                    }
                }
                else if (jumpCnt <= 1)
                {
                    pushVector *= 0.5f;
                }
                else
                {
                    pushVector *= 0.0f;
                }

                IsUseSpring = false;

                if (IsFiring)
                {
                    FireLanding();
                }
                jumpCnt++;

                // Vertical speed under 0.25 ends the bounce and resets the count.
                float abs = Mathf.Abs(-0.25f);
                if (Mathf.Abs(pushVector.y) < abs)
                {
                    pushVector = Vector3.zero;
                    jumpCnt = 0;
                }
            }
        }
    }
    /// <summary>
    /// Steps toward nextDirection by flockingSpeed × 0.04 per tick (speed 5 gives 0.2), landing
    /// exactly on it when closer; arrival is within 0.15 in x and 0.25 in y. CROSS moves freely and
    /// flags arrival once y is within 0.05. SIDE keeps the target at the unit's height and re-snaps
    /// to ground probed from 0.3 above to 0.8 below, undoing the step when there is none.
    /// </summary>
    public virtual void UpdateMove()
    {
        if (forcedAnimation)
        {
            return;
        }

        if (MoveDisable > 0)
        {
            return;
        }

        if (!moveOn)
        {
            return;
        }

        Vector2 gap = nextDirection - GetWorldPos();

        if (Mathf.Abs(gap.x) < 0.15f && Mathf.Abs(gap.y) < 0.25f)
        {
            IsArrive = true;
            moveOn = false;
            return;
        }
        IsArrive = false;

        if (moveType == Enums.Navi.MoveType.CROSS)
        {
            if (Mathf.Abs(gap.y) < 0.05f)
            {
                IsArrive = true;
            }

            if (gap.magnitude < flockingSpeed * 0.04f)
            {
                transform.Translate(gap);
            }
            else
            {
                gap.Normalize();
                gap = gap * flockingSpeed * 0.04f;

                transform.Translate(gap);
            }
        }
        else
        {
            Vector2 prevPos = GetWorldPos();
            if (gap.magnitude < flockingSpeed * 0.04f)
            {
                transform.Translate(gap);
            }
            else
            {
                gap.Normalize();

                gap = gap * flockingSpeed * 0.04f;

                transform.Translate(gap);
            }

            nextDirection.y = GetWorldPos().y;

            if (curSector != null)
            {
                Vector2 tempGround = GetWorldPos();
                tempGround.y += 0.3f;
                Vector2 ny = GetWorldPos();
                ny.y -= 0.8f;
                Vector2 ground = new Vector2();
                NaviSector temp = NaviManager.Instance.GetCurMySectorWorldPos(tempGround, ny, ref ground);

                if (temp == null)
                {
                    // Invalidates the UpdateSector cache so the sector is read again.
                    vPrevPos.x = -9999.0f;
                    vPrevPos.y = -9999.0f;

                    SetWorldPos(prevPos);
                    IsArrive = true;
                }
                else
                {
                    SetWorldPos(ground);
                }
            }
            UpdateFace(gap);
        }
    }

    /// <summary>
    /// Faces along gap relative to the camera. The first row of the camera's world-to-local matrix
    /// is its right axis, and a negative dot product flips the skeleton; a zero gap clears the
    /// flip.
    /// </summary>
    public void UpdateFace(Vector3 gap)
    {
        if (DiableUpdateFace > 0)
        {
            return;
        }
        Matrix4x4 mat = CameraManager.GetMainCamera().transform.worldToLocalMatrix;
        Vector3 vUp = new Vector3(mat.m00, mat.m01, mat.m02);
        vUp.Normalize();
        float dot = Vector3.Dot(vUp, gap);
        if (dot < 0)
        {
            SetFlip(true);
        }
        else
        {
            SetFlip(false);
        }
    }
    public void SetFlip(bool isFlip)
    {
        IsFlip = isFlip;
        if (isFlip)
        {
            curFaceDir = -1;
        }
        else
        {
            curFaceDir = 1;
        }

        if (spineCharcter == null)
        {
            return;
        }
        if (spineCharcter.MainSkeleton == null)
        {
            return;
        }
        if (spineCharcter.MainSkeleton.skeleton == null)
        {
            return;
        }

        spineCharcter.MainSkeleton.skeleton.flipX = isFlip;
    }

    // caster push를 target에 가하여 Pushing을 한다.
    public void PushCalc(Character target, float fPush)
    {
        // The argument is the pusher: vGap points from this unit toward it, and the vector
        // overload pushes against vGap, i.e. away from the pusher.
        if (fPush == 0f)
        {
            return;
        }

        Vector2 vGapBis = target.GetWorldPos();
        Vector2 vGap = vGapBis - GetWorldPos();

        float rate = Util.Math.CalcAttacRate(target.metadata.Class, metadata.Class);

        if (rate > 1f)
        {
            rate = 1f;
        }
        if (rate < 1f)
        {
            rate = 1f;
        }

        vGap.Normalize();

        PushCalc(vGap, fPush * rate);
    }

    // vGap에 해당되는 방향으로 fPush만큼 Pushing을 한다.
    public void PushCalc(Vector2 vGap, float fPush)
    {
        // Builds a knockback velocity. The weight is capped at 0.1 during the landing pause, cabin
        // edges block x, and a small lift is tried. The direction is then normalised, x is scaled
        // by 25 and y fixed at -50, before negation and scaling by push × weight. Example: vGap
        // (1, 0), push 2 and weight 0.5 give (-25, 50).
        if (fPush == 0)
            return;

        float weight = Weight;

        if (LandingWaitTime > 0 && weight > 0.1f)
            weight = 0.1f;

        if (curSector != null)
        {
            if (curSector.IsCabin() || curSector.IsSafeArea())
            {
                if (IsFiring == false)
                {
                    if (IsUseSpring == false)
                    {
                        Vector2 ground = new Vector2();
                        Vector2 desiredPos = GetWorldPos();
                        desiredPos.y += 0.3f;
                        Vector2 checkPos = desiredPos;
                        checkPos.y += -100f;
                        NaviSector sector = NaviManager.Instance.GetCurMySectorWorldPos(desiredPos, checkPos, ref ground);

                        if (NaviSector.IsNeighborSector(curSector, sector) == false)
                        {
                            vGap.x = 0.0f;
                        }
                    }
                }
            }
        }

        // check colleder (upVector), and toColleder(vGap)
        if (curSector != null)
        {
            // The lift of 0.2 against vGap plus 0.2 upward is applied only when that spot is not a
            // side sector and lies over a neighbouring sector.
            bool tryWallUp = false;
            Vector2 ground = new Vector2();
            Vector3 upTemp = new Vector3(-vGap.x * 0.2f, -vGap.y * 0.2f +0.2f, 0.0f);
            NaviSector sector = GetSmartSector(upTemp, ref ground);
            if (sector != null && sector.GetMoveType() == Enums.Navi.MoveType.SIDE)
            {
                tryWallUp = true;
            }

            if (!tryWallUp)
            {
                Vector2 upTemp2 = GetWorldPos();
                upTemp2 += new Vector2(upTemp.x, upTemp.y);
                upTemp2.y += 0.3f;
                Vector2 upStrong = upTemp2;
                upStrong.y += -100;
                NaviSector sector2 = NaviManager.Instance.GetCurMySectorWorldPos(upTemp2, upStrong, ref ground);
                if (NaviSector.IsNeighborSector(curSector, sector2))
                {
                    transform.Translate(upTemp);
                }
            }
        }

        // Nearly vertical hits get an x of ±0.5 so that every push has a sideways part. An x of
        // exactly 0 becomes -0.5, which ends up as a push toward positive x.
        if (Mathf.Abs(vGap.x) < 0.1)
        {
            if (vGap.x > 0.0f)
            {
                vGap.x = 0.5f;
            }
            else
            {
                vGap.x = -0.5f;
            }
        }

        vGap.Normalize();
        vGap.y = -50.0f;
        vGap.x *= 25.0f;

        float powerT = fPush * weight;

        SetPushVector(-vGap * powerT);
    }

    private void DestroyMove()
    {
        moveType = Enums.Navi.MoveType.SIDE;
        IsArrive = true;
        moveOn = false;
        SetPushVector(Vector2.zero);
        curFaceDir = 1;
        isJump = false;
        jumpCnt = 0;
    }

    #endregion

    #region [optimize Death]
    public void SetLiveTime(float t)
    {
        liveTime = t;
    }
    /// <summary>
    /// Marks death. liveTime 6 starts the fade and ground -10 keeps the body falling. Only while
    /// the unit is still live does an enemy pay gunpowder from Gunpowder metadata 2 and 10 fever,
    /// and send a gunpowder effect to the deck panel.
    /// </summary>
    public void Dead()
    {
        liveTime = 6.0f;
        curGroundPos.y = -10.0f;

        CurHp = 0.0f;
        guage.OffClassAdvantage();

        if (IsLive)
        {
            if (CurTeam == Enums.Pirate.Team.Enemy)
            {
                Metadata.Gunpowder metadataTemp = TableDataManager.GetMetadata<Metadata.Gunpowder>(2);
                UserDataManager.Instance.IncGunpowder(metadataTemp.Charge);
                UserDataManager.Instance.IncFever(10);

                UI.InGameDeckPanel deckPanel;
                if (UIManager.Instance.TryGetPanel(out deckPanel))
                {
                    GameObject effect = Scene.InGameScene.EffectAssetBundles.FX_Gunpowder;
                    if (Scene.InGameScene.Instance.tutorialGunpowder)
                    {
                        effect = Scene.InGameScene.EffectAssetBundles.FX_Gunpowder_Tuto;
                    }
                    Effect.BaseEffect effectTemp = Effect.BaseEffect.CreateEffectFromPrefab(effect, gameObject, deckPanel.GetGunPowder());
                    if (effectTemp != null)
                    {
                        GunPowderMove moveLogic = effectTemp.gameObject.GetComponent<GunPowderMove>();
                        moveLogic.Init(deckPanel.GetGunPowder(), 0.04f);
                    }
                }
            }
        }
        IsLive = false;
    }
    #endregion
    #region [AI]
    public List<Util.AStar.SAStarData> GetOpenedList()
    {
        return openedList;
    }

    public List<Util.AStar.SAStarData> GetClosedList()
    {
        return closedList;
    }

    public NaviSector GetCurSector()
    {
        return curSector;
    }
    public float GetCollusionRadius()
    {
        return collusionRadius;
    }
    #endregion

    #region [Pathaffisnity]
    /// <summary>
    /// Random scan offset between -1 and 4; ground -8 means no ground until the first UpdateSector.
    /// </summary>
    private void InitPath()
    {
        searchTime = Util.Random.IRange(-1f, 4f);

        curGroundPos.y = -8.0f;

        curGroundPosforRange = curGroundPos;
    }
    private void DestroyPath()
    {
        openedList.Clear();
        closedList.Clear();

        curSector = null;
        orignNaviStage = null;

        charHeight = 0.5f;
        collusionRadius = 0.8f;
        lineTypes1.Clear();
        lineTypes2.Clear();
        vPrevPos = Vector3.zero;
    }
    #endregion

    #region [old Quater Path]
    // I Introduce this function to see next sector depend on pushVector.
    public NaviSector GetSmartSector(Vector2 add, ref Vector2 ground, bool upVector = false, bool HeightPlus = true, NaviStage passStage = null)
    {
        // Probes from the unit (0.3 higher when HeightPlus) to that point plus add, and returns
        // the sector hit, writing its ground point.
        NaviSector OKSec = null;
        Vector2 tempcdPos = transform.position;
        if (HeightPlus)
        {
            tempcdPos.y += 0.3f;
        }

        OKSec = NaviManager.Instance.GetCurMySectorWorldPos(tempcdPos, tempcdPos + add, ref ground, upVector, passStage);

        return OKSec;
    }

    /// <summary>
    /// Probes between two transforms, mirroring their horizontal offsets while the unit is flipped.
    /// </summary>
    public NaviSector GetSmartSector(Transform first, Transform second, ref Vector2 ground)
    {
        NaviSector OKSec = null;
        Vector3 Gap1 = first.position - transform.position;
        Vector3 Gap2 = second.position - transform.position;

        if (IsFlip == true)
        {
            Gap1.x *= -1.0f;
            Gap2.x *= -1.0f;
        }

        Gap1 += transform.position;
        Gap2 += transform.position;
        OKSec = NaviManager.Instance.GetCurMySectorWorldPos(Gap1, Gap2, ref ground);

        return OKSec;
    }

    /// <summary>
    /// Skips when the transform has not moved. Probes 100 down for the sector; on a change it
    /// leaves the old sector and stage, copies the new sector's line types, joins it and reparents
    /// under its stage. In flight, a return to the launch stage is rejected outside Colosseum and
    /// Arena. A CROSS unit with no sector within ±0.3 horizontally becomes UNKNOWN, as does any
    /// unit without a sector.
    /// </summary>
    public virtual void UpdateSector(bool heightCheck = true)
    {
        if (transform.position == vPrevPos)
        {
            return;
        }

        vPrevPos = transform.position;

        Vector2 res = Vector2.zero;
        res.y -= 100;
        Vector2 prevGround = curGroundPos;

        NaviSector temp = GetSmartSector(res, ref curGroundPos, false, heightCheck);

        curGroundPosforRange = curGroundPos;

        if (curSector != temp)
        {
            if (curSector != null)
            {
                // calc lines
                curSector.Remove(this);
                curSector.parentStage.RemoveCharacterInNaviStage(this);
            }

            curSector = temp;

            if (curSector != null)
            {
                lineTypes1.Clear();
                lineTypes2.Clear();
                List<int> lineType1 = curSector.GetPoint1().lineType;
                for (int i = 0; i < lineType1.Count; ++i)
                {
                    lineTypes1.Add(lineType1[i]);
                }
                List<int> lineType2 = curSector.GetPoint2().lineType;
                for (int i = 0; i < lineType2.Count; ++i)
                {
                    lineTypes2.Add(lineType2[i]);
                }

                curSector.Add(this);
                curSector.parentStage.AddCharacterInNaviStage(this);
                // Parent under the stage so the unit moves with the ship.
                this.transform.parent = curSector.parentStage.transform;

                // The deferred home reset from ResetHomePos happens here, on sector entry.
                if (resetHome == true)
                {
                    resetHome = false;
                    HomePos = nextDirection = GetWorldPos();
                }

                if (orignNaviStage == null)
                {
                    orignNaviStage = curSector.parentStage;
                }
                else
                {
                    if (IsFiring && curSector.parentStage == orignNaviStage
                        && Scene.InGameScene.Instance.CurMode != Enums.Ingame.GameMode.Colosseum
                        && Scene.InGameScene.Instance.CurMode != Enums.Ingame.GameMode.Arena)
                    {
                        curSector.Remove(this);
                        curSector.parentStage.RemoveCharacterInNaviStage(this);
                        curSector = null;
                        this.transform.parent = null;
                    }
                }
            }

            if (curSector == null)
            {
                curGroundPos.y = -8.0f;
            }
        }

        if (moveType == Enums.Navi.MoveType.CROSS)
        {
            if (curSector != null)
            {
                Vector2 ground2 = GetWorldPos();
                ground2.x += 0.3f;
                Vector2 destPos2 = GetWorldPos();
                destPos2.x -= 0.3f;
                temp = NaviManager.Instance.GetCurMySectorWorldPos(ground2, destPos2, ref curGroundPos);

                if (temp == null)
                {
                    moveType = Enums.Navi.MoveType.UNKNOWN;
                }
            }
        }

        if (Scene.PortScene.Instance != null)
        {
            Vector3 localPos = transform.localPosition;
            transform.localPosition = localPos;
        }

        if (curSector != null)
        {
            if (Scene.InGameScene.Instance != null)
            {
                Vector3 localPos = transform.localPosition;
                transform.localPosition = localPos;
            }
        }
        else
        {
            moveType = Enums.Navi.MoveType.UNKNOWN;
        }
    }
    #endregion
    #region [Collusion]
    /// <summary>
    /// True when pos lies within 0.8 of a point 0.5 above the feet.
    /// </summary>
    public bool IsCollusion(Vector2 pos)
    {
        Vector2 ground = GetWorldPos();
        ground.y += charHeight;

        if ((pos - ground).magnitude < collusionRadius)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Melee exchange on contact within 0.8 of the target. Each side builds the event the other
    /// deals; then target callbacks, own callbacks, target damage and own damage run in that order,
    /// each gated by the Diable flags. The sequence stops whenever callbacks clear Target. Nothing
    /// here rate-limits it, so it runs on every tick in range.
    /// </summary>
    public void UpdateHitCheck()
    {
        if (Target == null)
        {
            return;
        }

        Vector2 vec = Target.GetWorldPos() - GetWorldPos();

        if (vec.magnitude < collusionRadius)
        {
            float MyAttackRate = 1f;
            float TargetAttackRate = 1f;
            MyAttackRate = Util.Math.CalcAttacRate(metadata.Class, Target.metadata.Class);
            TargetAttackRate = Util.Math.CalcAttacRate(Target.metadata.Class, metadata.Class);
            // hpEvent damages this unit and is dealt by Target; targetHPDecEvent damages Target.
            HPEvent hpEvent = Hit(Target);
            HPEvent targetHPDecEvent = Target.Hit(this);

            if (DiableDoHit <= 0 && Target.DiableBeHit <= 0)
                Target.OnHit(targetHPDecEvent, hpEvent);

            if (Target == null)
                return;

            if (DiableBeHit <= 0 && Target.DiableDoHit <= 0)
                OnHit(hpEvent, targetHPDecEvent);

            if (Target == null)
                return;

            if (DiableDoHit <= 0 && Target.DiableBeHit <= 0)
                targetHPDecEvent.Process();

            if (Target == null)
                return;

            if (DiableBeHit <= 0 && Target.DiableDoHit <= 0)
                hpEvent.Process();

            if (Target == null)
                return;

            if ((DiableDoHit <= 0 && Target.DiableBeHit <= 0)
                || (DiableBeHit <= 0 && Target.DiableDoHit <= 0))
            {
                Vector3 effectPos = GetWorldPos() + vec * 0.5f;
                effectPos.y += 0.5f;
                effectPos.z -= 5;

                HitEffect(effectPos, MyAttackRate, TargetAttackRate);
            }
        }
    }

    /// <summary>
    /// The base spark always plays. The guard or critical effect is judged from the player side: a
    /// player unit uses its own rate and an enemy uses its target's rate. So the guard shows on the
    /// player unit when the player is at a disadvantage, and the critical shows on the enemy when
    /// the player has the advantage.
    /// </summary>
    public void HitEffect(Vector3 effectPos, float MyAttackRate, float TargetAttackRate)
    {
        GameObject actor = gameObject;

        if (Target != null)
            actor = Target.gameObject;

        Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Hit01, effectPos);

        float effRatio = 1.0f;
        if (CurTeam == Enums.Pirate.Team.Player)
        {
            effRatio = MyAttackRate;
        }
        else
        {
            effRatio = TargetAttackRate;
        }


        if (effRatio < 1.0f)
        {
            if (CurTeam == Enums.Pirate.Team.Player)
            {
                effectPos = GetWorldPos();
            }
            else
            {
                effectPos = Target.GetWorldPos();
            }
            effectPos.y += 0.5f;
            effectPos.z -= 5;

            Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Guard01, effectPos);
        }
        else if (effRatio > 1.0f)
        {
            if (CurTeam == Enums.Pirate.Team.Player)
            {
                effectPos = Target.GetWorldPos();
            }
            else
            {
                effectPos = GetWorldPos();
            }
            effectPos.y += 0.5f;
            effectPos.z -= 5;

            Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Hit03, effectPos);
        }
    }

    /// <summary>
    /// Melee approach. In the same sector the unit walks straight at the target. Otherwise, once
    /// arrived, A* with 120 steps picks the next link point using a 0.3 arrival distance. No path
    /// drops the target.
    /// </summary>
    public virtual void UpdateTargetInteraction()
    {
        if (Target.EngageDisable > 0)
        {
            SetTarget(null);
            return;
        }

        UpdateHitCheck();

        if (Target == null)
        {
            return;
        }

        NaviSector targetSector = Target.GetCurSector();
        if (targetSector == curSector)
        {
            SetNextDirection(Target.GetWorldPos());
            return;
        }

        // can't move, because flock or calc path
        if (IsArrive == false)
        {
            return;
        }

        Util.AStar.CleanList(this);
        Util.AStar.AStar_Sector(curSector, targetSector, this, GetWorldPos(), 120);
        Util.AStar.SAStarData result = Util.AStar.GetResult(targetSector, this);

        if (result == null)
        {
            SetTarget(null);
            return;
        }

        Util.AStar.SAStarData nextSector = null;
        Util.AStar.SAStarData tempData = result;

        while (tempData.pParent != null)
        {
            NaviPoint tempNaviPoint = tempData.pParent.pSector.GetNextPoint(tempData.pSector);
            if (tempNaviPoint != null)
            {
                Vector3 sectorToCharVec = (tempNaviPoint.GetPos() + curSector.parentStage.GetWorldPos()) - GetWorldPos();
                if (sectorToCharVec.magnitude < 0.3f)
                {
                    tempData = nextSector;
                    break;
                }
            }

            if (tempData.pParent.pParent == null)
                break;

            nextSector = tempData;
            tempData = tempData.pParent;

            // debug :
            tempData.pSector.DebugAstar = true;
        }

        if (tempData == null || tempData.pParent == null)
        {
            return;
        }

        moveType = tempData.pSector.GetMoveType();
        NaviPoint nextPoint = tempData.pParent.pSector.GetNextPoint(tempData.pSector);
        if (nextPoint != null)
        {
            Vector2 dir = nextPoint.GetPos() + curSector.parentStage.GetWorldPos();

            Vector2 dis = GetWorldPos() - dir;
            if (Mathf.Abs(dis.x) > 1f && Mathf.Abs(dis.y) > 1f)
            {
                dir.y = GetWorldPos().y;
                moveType = Enums.Navi.MoveType.SIDE;
            }

            SetNextDirection(dir);
        }
    }
    #endregion
    #region [team]
    public Enums.Pirate.Team GetCurTeam()
    {
        return CurTeam;
    }
    /// <summary>
    /// Joining the player team from another team, or any call in PvP, recomputes RangeAttackRadius
    /// from metadata × 1.7 and adds one to smartRangeAi; a range of 45 gives 4.5 × 1.7 = 7.65.
    /// StateReset later rebuilds smartRangeAi from effects.
    /// </summary>
    public void SetCurTeam(Enums.Pirate.Team t)
    {
        bool isPVPMode = false;
        if (Scene.InGameScene.Instance != null)
        {
            isPVPMode = Scene.InGameScene.Instance.IsPVPMode();
        }

        if (((CurTeam != Enums.Pirate.Team.Player) && (t == Enums.Pirate.Team.Player)) || isPVPMode)
        {
            if (metadata != null)
                RangeAttackRadius = (int)metadata.RangeAttackRange * 0.1f;
            RangeAttackRadius *= 1.7f;

            smartRangeAi += 1;
        }

        CurTeam = t;

        if (CurTeam == Enums.Pirate.Team.Player)
        {
            guage.SetGuageColor(Guage.GuageColor.Green);
        }
        else if (CurTeam == Enums.Pirate.Team.Enemy)
        {
            guage.SetGuageColor(Guage.GuageColor.Red);
        }
    }
    #endregion
    #region [prison]
    public bool GetIsPrision()
    {
        return isPrision;
    }
    #endregion
    #region [Owner part]
    public int GetRandAnimationType()
    {
        return randAnimationType;
    }

    public bool GetIsFiring()
    {
        return IsFiring;
    }
    public void StopFiring()
    {
        IsFiring = false;
        pushVector = Vector3.zero;
    }
    /// <summary>
    /// fireTargetPos is set first and SuperFlying only after OnFire, because OnFire's SetPushVector
    /// clears it.
    /// </summary>
    public void OnFireSuper(Vector2 push, Vector2 tPos)
    {
        fireTargetPos = tPos;
        OnFire(push);
        SuperFlying = true;
    }
    /// <summary>
    /// Launches the unit: collider off, walking stopped, caution cleared, Hover as both current and
    /// previous mode, flight on with the given push, OnFired callbacks, and the fever status effect
    /// when fever is on.
    /// </summary>
    public void OnFire(Vector2 push)
    {
        if (AddedCollider != null)
        {
            AddedCollider.enabled = false;
        }

        IsArrive = true;
        moveOn = false;

        CautionState = false;
        PrevAi = CurAi = Enums.CardMeta.AI.Hover; // Destroy or colider set.

        IsFiring = true;
        SetPushVector(push);

        OnFired();

        if (UserDataManager.Instance.FeverBool == 1)
        {
            Metadata.StatusEffect tempMetadataStatusEffect = TableDataManager.GetMetadata<Metadata.StatusEffect>(Config.Fever.FeverStatusEffect);
            AddStatusEffect(tempMetadataStatusEffect);
        }
    }
    /// <summary>
    /// Prison: the effect is added, motion stops, fixed clips are cleared until the next StateReset
    /// recount, and UpdateJump is disabled.
    /// </summary>
    public void OnPrisionState()
    {
        AddStatusEffect(typeof(StatusEffect.PrisionState));

        SetPushVector(Vector2.zero);
        FixSpineAnim.Clear();
        IsArrive = true;
        isPrision = true;
    }
    public void ReleasePrisionState()
    {
        RemoveStatusEffectType(typeof(StatusEffect.PrisionState));

        SetPushVector(Vector2.zero);
        FixSpineAnim.Clear();
        IsArrive = true;
        isPrision = false;
    }
    #endregion
    
    #region [Status, stat, calc]
    /// <summary>
    /// CurHp and MaxHp both start at Data.Hp before CalcStatus, so lastMaxHP equals the base value
    /// and HP starts full.
    /// </summary>
    private void InitStat()
    {
        randAnimationType = Util.Random.IRange(0, 100);

        if (metadata == null)
        {
            return;
        }

        Level = this.Data.Level;
        CurHp = this.Data.Hp;
        MaxHp = this.Data.Hp;
        Speed = this.Data.Speed;
        Push = this.Data.Push;
        Weight = this.Data.Weight;
        LandingImpactRange = this.Data.LandingImpactRange;
        LandingImpactToHight = this.Data.LandingImpactToHight;
        LandingImpactToSame = this.Data.LandingImpactToSame;
        LandingImpactToLow = this.Data.LandingImpactToLow;
        RangeAttackPeriod = metadata.RangeAttackPeriod;
        RangeAttackRadius = (int)metadata.RangeAttackRange * 0.1f;
        PrevAi = CurAi = metadata.AI;
        CalcStatus();
        guage.SetGuage(1f);
    }

    // 여기서 다 계산이 되서 나오는게 아니라... 초기화 되고 이펙트와 스킬 둘다 계산하면 됨.
    // Called when effect, skill or status changed.
    public void CalcStatus()
    {
        // Restores base stats from Data, scales range for player units or PvP, then adds effect
        // modifiers; Defence and the HP rates come only from effects. When MaxHp rises, CurHp
        // gains the difference, so 80/100 with a new max of 120 gives 100/120. When it falls,
        // CurHp is mapped through ValueToRate and RateToValue from 0..lastMaxHP to 0..MaxHp.
        Attack = this.Data.Attack;
        lastMaxHP = MaxHp;
        MaxHp = this.Data.Hp;
        Speed = this.Data.Speed;
        Push = this.Data.Push;
        Weight = this.Data.Weight;
        Size = this.Data.Size;
        LandingImpactRange = this.Data.LandingImpactRange;
        LandingImpactToHight = this.Data.LandingImpactToHight;
        LandingImpactToSame = this.Data.LandingImpactToSame;
        LandingImpactToLow = this.Data.LandingImpactToLow;
        RangeAttackPeriod = metadata.RangeAttackPeriod;

        RangeAttackRadius = (int)metadata.RangeAttackRange * 0.1f;

        DecHpRate = 0f;
        InHpRate = 0f;
        Defence = 0f;

        bool isPVPMode = false;
        if (Scene.InGameScene.Instance != null)
        {
            isPVPMode = Scene.InGameScene.Instance.IsPVPMode();
        }

        if ((CurTeam == Enums.Pirate.Team.Player) || isPVPMode)
        {
            RangeAttackRadius *= 1.7f;
        }

        CalcEffectStatusEffect();

        // HP처리
        if (MaxHp > lastMaxHP)
        {
            CurHp += MaxHp - lastMaxHP;
        }
        else if (MaxHp < lastMaxHP)
        {
            float hpRatio = 0;
            hpRatio = Util.Math.ValueToRate(0, lastMaxHP, CurHp);
            CurHp = Util.Math.RateToValue(0, MaxHp, hpRatio);
        }
    }

    
    // 여기서 값을 세팅하고 이펙트에서 계산함.
    public void StateReset()
    {
        // Every counter is zeroed first so the recount in StateResetStatusEffect starts clean.
        DiableBeHit = 0;
        DiableDoHit = 0;
        DisplayDisable = 0;
        SkillDisable = 0;
        MoveDisable = 0;
        AIDisable = 0;
        smartRangeAi = 0;
        EngageDisable = 0;
        JumpDisable = 0;
        TeamSearchDisable = 0;
        FixSpineAnim.Clear();
        FixAlpha.Clear();
        SpineAnimDisable = 0;
        DiableUpdateFace = 0;
        StatusReflections.Clear();
        StateResetStatusEffect();
    }
    /// <summary>
    /// Stats are recalculated before flags are recounted, and each request is consumed once.
    /// </summary>
    private void UpdateStatus()
    {
        if (RefreshStatus == true)
        {
            CalcStatus();
            RefreshStatus = false;
        }

        if (RefreshState == true)
        {
            StateReset();
            RefreshState = false;
        }
    }
    /// <summary>
    /// Clamps to 0..MaxHp without touching the gauge; FixedUpdate turns a zero value into death.
    /// </summary>
    public void SetHP(float hp)
    {
        CurHp = hp;

        if (CurHp > MaxHp)
        {
            CurHp = MaxHp;
        }
        if (CurHp < 0)
        {
            CurHp = 0f;
        }
    }
    private void DestroyStatus()
    {
        StateReset();

        isPrision = false;
        randAnimationType = 0;
        IsFiring = false;
        IsUseSpring = false;
        RefreshStatus = false;
        RefreshState = false;
    }
    #endregion

    #region [IComparer]
    public class PowerComparer : IComparer<Character>
    {
        public PowerComparer()
        {

        }

        public int Compare(Character pA, Character pB)
        {
            return (pA.Data.GetDisplayAttack() + pA.Data.GetDisplayHP()).CompareTo(pB.Data.GetDisplayAttack() + pB.Data.GetDisplayHP());
        }
    }

    public class XPosComparer : IComparer<Character>
    {
        public XPosComparer()
        {

        }

        public int Compare(Character pA, Character pB)
        {
            Vector2 aPos = pA.GetWorldPos();
            return aPos.x.CompareTo(pB.GetWorldPos().x);
        }
    }
    #endregion

    #region [HPEvent]
    /// <summary>
    /// Describes one HP change and its knockback. Callbacks may change FinValue and FinPushPower or
    /// cancel parts of the event, and Process then applies it. Pooled instances come from
    /// GetUnUseEvent and go back to the pool when Process finishes, so holders must not use them
    /// afterwards.
    /// </summary>
    public class HPEvent
    {
        // cast skill
        public MonoBehaviour Caster; // Caster
        public Character Target; // Target
        public object CastSkillOrEffact; // Effect or Skill
        public Enums.Pirate.DamageType DamageType; // DamageType
        public Enums.CardMeta.ClassType CasterClassType;
        public Enums.CardMeta.ClassType TargetClassType;
        public Enums.Skill.ClassResistanceApplyType ClassResistanceApply;

        // hp part
        public bool IsDecrease;
        /// <summary>
        /// Setting OriValue also resets FinValue, so it must be set before callbacks adjust
        /// FinValue; the push properties work the same way.
        /// </summary>
        private float OriValueField;
        public float FinValue;

        // push part
        public bool IsPushCalcByCharacter; // IsPush ? Calcualtion by target : Caster Vector
        private float OriPushPowerField;
        public float FinPushPower;
        private Vector2 OriPushVectorField;
        public Vector2 FinPushVector;

        // action cancle
        public bool IsCanceld;
        /// <summary>
        /// IsCanceld stops everything, including callbacks. The other two flags keep the callbacks
        /// but skip the damage or the push.
        /// </summary>
        public bool IsDamageCanceld;
        public bool IsPushCanceld;

        // etc
        public bool CrateDefaultEffect;
        public GameObject Effect;
        /// <summary>
        /// IsIgnorSkillStatusEvent suppresses callbacks, but Process still applies the damage.
        /// </summary>
        public bool IsIgnorSkillStatusEvent;

        public HPEvent()
        {
            // Counts every constructed instance.
            ++cnt;
        }
        private static int cnt = 0;

        /// <summary>
        /// events holds every pooled event ever created and unuseEvents the free ones. The pool is
        /// static, shared by all characters, and only grows.
        /// </summary>
        private static List<HPEvent> events = new List<HPEvent>();
        private static List<HPEvent> unuseEvents = new List<HPEvent>();

        /// <summary>
        /// Reuses the first free event, or creates and registers a new one.
        /// </summary>
        public static HPEvent GetUnUseEvent()
        {
            HPEvent useHPEvent = null;

            if (unuseEvents.Count > 0)
            {
                useHPEvent = unuseEvents[0];
                unuseEvents.Remove(useHPEvent);
            }
            else
            {
                useHPEvent = new HPEvent();
                events.Add(useHPEvent);
            }

            return useHPEvent;
        }
        /// <summary>
        /// Resets to defaults: Sword classes, Hit damage, Compatible resistance.
        /// </summary>
        public void Clear()
        {
            Caster = null;
            Caster = null;
            Target = null;
            CastSkillOrEffact = null;
            DamageType = Enums.Pirate.DamageType.Hit;
            CasterClassType = Enums.CardMeta.ClassType.Sword;
            TargetClassType = Enums.CardMeta.ClassType.Sword;
            ClassResistanceApply = Enums.Skill.ClassResistanceApplyType.Compatible;

            IsDecrease = false;
            OriValueField = 0f;
            FinValue = 0f;

            IsPushCalcByCharacter = false;
            OriPushPowerField = 0f;
            FinPushPower = 0f;
            OriPushVectorField = Vector2.zero;
            FinPushVector = Vector2.zero;

            IsCanceld = false;
            IsDamageCanceld = false;
            IsPushCanceld = false;

            CrateDefaultEffect = false;
            Effect = null;
            IsIgnorSkillStatusEvent = false;
        }

        public float OriValue
        {
            get { return OriValueField; }
            set
            {
                OriValueField = value;
                FinValue = value;
            }
        }
        public float OriPushPower
        {
            get { return OriPushPowerField; }
            set
            {
                OriPushPowerField = value;
                FinPushPower = value;
            }
        }
        public Vector2 OriPushVector
        {
            get { return OriPushVectorField; }
            set
            {
                OriPushVectorField = value;
                FinPushVector = value;
            }
        }

        // Full Action Cancle
        public void Cancle() { IsCanceld = true; }
        public void CancleDamage() { IsDamageCanceld = true; }
        public void CanclePush() { IsPushCanceld = true; }

        // Event process.
        private void EventProcess()
        {
            // Damage notifies the caster's OnDecEnemyHP and then the target's OnDecOwnerHP; heals
            // notify OnIncHP. The object cast compares the reference directly, bypassing Unity's
            // destroyed-object null check.
            if (IsCanceld || IsIgnorSkillStatusEvent)
            {
                return;
            }

            if (IsDecrease)
            {
                Character casterCharacter = Caster as Character;
                if ((object)casterCharacter != null)
                {
                    casterCharacter.OnDecEnemyHP(this);
                }
                Target.OnDecOwnerHP(this);
            }
            else
            {
                Target.OnIncHP(this);
            }
        }
        /// <summary>
        /// Callbacks run first and may cancel. Damage is int(FinValue × class rate × (1 +
        /// DecHpRate)) minus int(Defence), floored at 0: 100 × 1.5 × 1.2 = 180, minus 30 defence,
        /// gives 150. Heals are int(FinValue × (1 + InHpRate)). A kill notifies the other live
        /// characters, then the victim, then the killer. Targets in flight are never pushed.
        /// </summary>
        public void Process()
        {
            EventProcess();

            if (Target == null || IsCanceld)
            {
                // Aready finished
                EventFinished();
                return;
            }

            if (!Target.IsLive)
            {
                // target is Dead
                EventFinished();
                return;
            }

            float hpCorCoef = 1.0f; // Calc 

            if (!IsDamageCanceld)
            {
                // attack decrease
                if (IsDecrease)
                {
                    if (ClassResistanceApply == Enums.Skill.ClassResistanceApplyType.Compatible)
                    {
                        hpCorCoef = Util.Math.CalcAttacRate(CasterClassType, TargetClassType);
                    }

                    // popup text for high/low damage; shoudn't do this tho.....
                    Character.TextEffectType e = Character.TextEffectType.Normal;
                    // A rate below 1 shows the low number style, a rate above 1 the critical
                    // style.
                    if (hpCorCoef < 1.0f)
                    {
                        e = Character.TextEffectType.Low;
                    }
                    else if (hpCorCoef == 1.0f)
                    {
                        e = Character.TextEffectType.Normal;
                    }
                    else if (hpCorCoef > 1.0f)
                    {
                        e = Character.TextEffectType.High;
                    }

                    int hp = (int)(FinValue * hpCorCoef * (1f + Target.DecHpRate));

                    hp -= (int)Target.Defence;

                    if (hp < 0)
                        hp = 0;

                    Target.ShowHPText(hp, Caster, DamageType, e);
                    Target.DecHP(hp);

                    if (!Target.IsLive)
                    {
                        // 적 목록의 죽은 Character들에 대한 상대적 Event
                        for (int i = 0; i < CharacterManager.Instance.CharacterList.Count; ++i)
                        {
                            Character tempC = CharacterManager.Instance.CharacterList[i];

                            if (tempC == null)
                                continue;

                            if (tempC.gameObject.activeSelf == false)
                            {
                                continue;
                            }

                            if (tempC == Target)
                                continue;

                            if (tempC.EngageDisable > 0)
                            {
                                continue;
                            }

                            if (!tempC.IsLive)
                            {
                                continue;
                            }
                            tempC.OnAnybodyDead(this);
                        }

                        Target.OnDie(this);

                        Character killer = Caster as Character;
                        if (killer != null)
                        {
                            killer.OnKill(this);
                        }
                    }
                }
                else
                {
                    int hp = (int)(FinValue * (1f + Target.InHpRate));

                    Target.ShowHPText(hp, Caster, DamageType, Character.TextEffectType.Inc);
                    Target.IncHP(hp);
                }
            }

            if(Target.IsFiring)
            {
                IsPushCanceld = true;
            }

            // attack push
            if (!IsPushCanceld)
            {
                // A character-based push goes away from the caster through PushCalc. A vector push
                // with power 0 sets the velocity as given.
                if (IsPushCalcByCharacter)
                {
                    Character charcater = Caster as Character;
                    if (charcater != null)
                    {
                        Target.PushCalc(charcater, FinPushPower);
                    }
                }
                else
                {
                    if (FinPushPower == 0)
                    {
                        Target.SetPushVector(FinPushVector);
                    }
                    else
                    {
                        Target.PushCalc(FinPushVector, FinPushPower);
                    }
                }
            }


            GameObject ad = null;

            if (Caster != null)
                ad = Caster.gameObject;

            if (Effect != null)
            {
                global::Effect.BaseEffect.CreateEffectFromPrefab(Effect, ad, Target.gameObject);
            }

            EventFinished();
        }

        /// <summary>
        /// Only pooled events are cleared and freed; the per-character event keeps its values.
        /// </summary>
        private void EventFinished()
        {
            if (!events.Contains(this))
            {
                return;
            }

            Clear();
            unuseEvents.Add(this);
        }
    }
    #endregion
}
