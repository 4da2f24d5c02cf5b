/*
 * Holds the client-side copy of one player's state as a Unity component reached through the static
 * Instance: currencies, colosseum and wanted scores, ship presets and deployment, card, item and
 * skin inventories, mail, logbooks, tutorial progress, and per-battle gunpowder, mana and fever.
 * Incoming data arrives through the Add, Set and Remove methods, which update keyed collections
 * and then call an OnRefresh method that asks UIManager or a controller to redraw. Selecting a
 * preset runs a fixed chain: the deploy data is converted to serial ship data, then the boarding
 * character and boarding decoration collections are rebuilt from that layout and the owned
 * inventory. DataClear empties most collections and then runs OnRefreshAll, so derived lists and
 * panels are rebuilt from the emptied state. Battle code calls BattleSetting first, then changes
 * the gauges with IncFever, IncGunpowder, FireGunpowder and DecreaseSpellMana.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Scene;
using UI;

using Client.Unity;
using Schema;
using AntiCheat = CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Single component whose public fields are read and written directly by scenes and UI; methods
/// keep the derived collections, such as boarding lists and pirate counters, in step with the main
/// inventories.
/// </summary>
public class UserDataManager : MonoBehaviour
{
    /// <summary>
    /// Assigned both in the constructor and in Awake, so static callers reach whichever instance
    /// was constructed or awakened most recently.
    /// </summary>
    public static UserDataManager Instance = null;
    public bool IsGuildDataReceived;
    public Schema.Enums.GuildGrade.Type GuildMemberGrade;            // 길드에서의 지위 (byte)   ... 이 사람이 어떤 직책을 가지고 있는가?
    
    public int ColosseumScore;
    public int ColosseumRate;
    public int ColosseumRank;

    public int UpdateWantedPointWin;
    public int UpdateWantedPointLose;
    public int UpdateWantedPointScore;

    public int WantedPoint;
    public int WantedPointRate;
    public int WantedPointRanking;

    /// <summary>
    /// Anti-cheat obscured integers; the code assigns, adds to and compares them like int through
    /// their implicit conversions.
    /// </summary>
    public AntiCheat.ObscuredInt MagicBeer;
    public AntiCheat.ObscuredInt GameMoney;
    public AntiCheat.ObscuredInt CashMoney;     // 유료재화
    public AntiCheat.ObscuredInt Honor;
    public int Ticket;
    /// <summary>
    /// Set by SetCurrency from the server's tick count through the DateTime(long ticks)
    /// constructor; the same holds for RefreshRudder and RefreshPlunderRudder.
    /// </summary>
    public DateTime RefreshTicket;
    public bool TicketNeedRefresh;
    public int Rudder;
    public DateTime RefreshRudder;
    public bool RudderNeedRefresh;
    public int PlunderRudder;
    public DateTime RefreshPlunderRudder;
    public bool PlunderRudderNeedRefresh;

    public DateTime UpdateWantedPointTime = DateTime.UtcNow;
    public DateTime wantedPointFinishTime = DateTime.MinValue;
    public DateTime ColosseumFinishTime = DateTime.MinValue;
    public DateTime PlunderFinishTime = DateTime.MinValue;

    public int MaxTicket = 60;
    public int MaxRudder = 60;
    public int MaxPlunderRudder = 10;

    public Metadata.UserLevel UserLevelData;

    public int PirateStoageSize;
    public int ItemStoageSize;

    public Schema.Data.Preset ShipDeployData;
    public SerialData.Ship ShipDeploySerialData;
    public int ExtensionRegion;         // 어느 레벨에서 확장했는지
    public int ExtensionCount;          // 확장 했는지

    /// <summary>
    /// Holds only the currently selected level, written by SetCurSelecetLevel and read by
    /// GetCurSelectRegion; DataClear leaves it untouched.
    /// </summary>
    struct GlobalSave
    {
        public int curSelectLevel;
    }
    GlobalSave globalSave = new GlobalSave();

    public string UserName = string.Empty;
    public Data.Guild GuildData = new Data.Guild();

    public int UserLevel = 1;
    public AntiCheat.ObscuredInt MaxGunpowder = 300;
    public AntiCheat.ObscuredInt MaxSpellMana = 100;
    public bool OnLogin = false;
    public int TutorialStep = 0;

    // 캡틴식별
    public Schema.Data.Preset GetCurPreset()
    {
        // Returns null when there is no preset dictionary or when SelectedPresetSlot, which starts
        // at 1, has no entry.
        if (ShipPresets == null)
            return null;

        Schema.Data.Preset curPreset = null;
        if (!ShipPresets.TryGetValue(SelectedPresetSlot, out curPreset))
            return null;

        return curPreset;
    }

    /// <summary>
    /// Falls back to the strongest boarding character in three cases: no current preset, a preset
    /// whose CaptainUID is 0, or a captain UID that is no longer in CharacterDatas.
    /// </summary>
    public Data.Card GetCaptrainData()
    {
        SchemaDataMatch<Schema.Data.Character, Data.Card> card = null;
        Schema.Data.Preset curPreset = UserDataManager.Instance.GetCurPreset();

        if (curPreset == null) // 선택된 프리셋이 없을경우 가장 강한걸로
        {
            return GetTopPowerInBordingCharacter();
        }

        if (curPreset.CaptainUID == 0)  // 캡틴설정이 되어있지 않을 경우 가장 강한걸로
        {
            return GetTopPowerInBordingCharacter();
        }

        if (!UserDataManager.Instance.CharacterDatas.TryGetValue(curPreset.CaptainUID, out card))
            return GetTopPowerInBordingCharacter();

        return card.Data;
    }

    /// <summary>
    /// Scores each boarding card as displayed attack plus displayed HP. Because only a strictly
    /// lower score is skipped, a tie replaces the current pick: for powers 50, 80, 80 the third
    /// card is returned. Returns null when BoardingCharacterDatas is empty.
    /// </summary>
    public Data.Card GetTopPowerInBordingCharacter()
    {
        Data.Card master = null;
        float topPower = 0.0f;
        foreach (var item in Instance.BoardingCharacterDatas)
        {
            float power = item.Value.Data.GetDisplayAttack() + item.Value.Data.GetDisplayHP();

            if (topPower > power)
                continue;

            topPower = power;
            master = item.Value.Data;
        }

        return master;
    }

    // 현재 캐릭터

    public AntiCheat.ObscuredInt GunpowderCost = 0;                 // 배의 현재 화약량
    /// <summary>
    /// Filled to MaxSpellMana by BattleSetting; DecreaseSpellMana subtracts whatever value it is
    /// given.
    /// </summary>
    public AntiCheat.ObscuredInt SpellMana = 0;
    /// <summary>
    /// Kept between 0 and 100 by IncFever, which starts fever only after a step pushes the count
    /// past 100.
    /// </summary>
    public AntiCheat.ObscuredInt FeverCnt = 0;
    /// <summary>
    /// 1 while fever is active and 0 otherwise; IncFever uses it so the fever-start effects run
    /// once per fever.
    /// </summary>
    public AntiCheat.ObscuredInt FeverBool = 0;                     // Fever 여부
    public float feverTime = 0;


    /// <summary>
    /// Trap index to level; GetTrapLv reports 1 for an index with no entry.
    /// </summary>
    public Dictionary<int, int> TrapsLv = new Dictionary<int, int>();
    /// <summary>
    /// Names of stage events already run or treated as seen; RunPopStageEvent skips any name in
    /// this list, and TutorialStepCheck rebuilds it from the saved step.
    /// </summary>
    public List<string> AlreadyPopStageEvent = new List<string>();

    /// <summary>
    /// Created on the first OnRefreshShipDeployData call and reused afterwards; DataClear resets
    /// its upgrade levels to 1 when it exists.
    /// </summary>
    public SchemaDataMatch<SchemaData.Ship, Data.Ship> CurrentShipMatchDatas { get; private set; }

    //선발전 - 도전
    public Dictionary<int, Schema.Data.Preset> ShipPresets = new Dictionary<int, Schema.Data.Preset>();
    //업무 리스트
    public List<Schema.Data.Mission> Missions;

    /// <summary>
    /// Filled by AddCharacter only for cards flagged Favorite, and emptied entry by entry through
    /// RemoveCharacter.
    /// </summary>
    public SchemaDataList<int, Schema.Data.Character, Data.Card> FavoriteCharacterDatas =
    new SchemaDataList<int, Schema.Data.Character, Data.Card>();
    /// <summary>
    /// Rebuilt from scratch by OnRefreshBordingCharacters (from the saved layout) or
    /// AutoRefreshBoardingDataCharacter (from a live ship), each time with match objects taken from
    /// CharacterDatas.
    /// </summary>
    public SchemaDataList<int, Schema.Data.Character, Data.Card> BoardingCharacterDatas =
        new SchemaDataList<int, Schema.Data.Character, Data.Card>();
    /// <summary>
    /// Secondary index keyed by character UID, holding only slots that have a nonzero CharacterUID;
    /// AddTraningSlot uses it to refuse a second slot for the same character.
    /// </summary>
    public SchemaDataList<int, Schema.Data.TrainingSlot, Data.TrainingSlot> TraningSlotDatasByCharacterId =
        new SchemaDataList<int, Schema.Data.TrainingSlot, Data.TrainingSlot>();

    //인벤토리
    public SchemaDataList<int, Schema.Data.Character, Data.Card> CharacterDatas =
        new SchemaDataList<int, Schema.Data.Character, Data.Card>();
    /// <summary>
    /// Items are keyed by UID, one entry per owned instance.
    /// </summary>
    public SchemaDataList<int, Schema.Data.Character, Data.Item> ItemDatas =
            new SchemaDataList<int, Schema.Data.Character, Data.Item>();
    /// <summary>
    /// Unlike ItemDatas, skins are keyed by table Id, so AddSkin keeps only one entry per skin
    /// type.
    /// </summary>
    public SchemaDataList<int, Schema.Data.Character, Data.Item> SkinDatas =
        new SchemaDataList<int, Schema.Data.Character, Data.Item>();


    /// <summary>
    /// Every training slot, keyed by SlotUID, including slots with no character assigned.
    /// </summary>
    public SchemaDataList<int, Schema.Data.TrainingSlot, Data.TrainingSlot> TraningSlotDatas =
        new SchemaDataList<int, Schema.Data.TrainingSlot, Data.TrainingSlot>();

    // 우편함
    public SortedList<int, Schema.Data.Mail> NormalMailDatas = new SortedList<int, Schema.Data.Mail>();
    /// <summary>
    /// Each mail list is keyed by mail UID; AddMail sends both Attack and Defense mail into
    /// PlunderMailDatas.
    /// </summary>
    public SortedList<int, Schema.Data.Mail> PVPMailDatas = new SortedList<int, Schema.Data.Mail>();
    public SortedList<int, Schema.Data.Mail> PlunderMailDatas = new SortedList<int, Schema.Data.Mail>();

    /// <summary>
    /// Character table Id to the number of owned cards with that Id, raised by AddCharacter and
    /// lowered by RemoveCharacter; IsHavePirate treats a count of 0 or less as not owned.
    /// </summary>
    public SortedList<int, int> PirateIDCounter = new SortedList<int, int>();

    public SchemaDataList<UInt32, SchemaData.Logbook, Data.Logbook> LogbookDatas =
        new SchemaDataList<UInt32, SchemaData.Logbook, Data.Logbook>();

    // 배치

    public Dictionary<int, int> DecoDatas = new Dictionary<int, int>();
    /// <summary>
    /// Decoration table Id to the count placed on the deployed ship; an Id whose count drops to 0
    /// is removed, not stored as 0.
    /// </summary>
    public Dictionary<int, int> BoardingDecoDatas = new Dictionary<int, int>();
    public List<int> haveShips = new List<int>();
    public List<int> haveCannons = new List<int>();
    public List<int> haveThemes = new List<int>();

    // 튜토리얼
    public List<int> TutorialCheck = new List<int>();
    // 친구

    public SortedList<int, Data.User> FriendsDatas = new SortedList<int, Data.User>();

    /// <summary>
    /// Changed only by SeletPreset, and only when the requested slot exists in ShipPresets.
    /// </summary>
    public int SelectedPresetSlot = 1;

    public int GetCurSelectRegion( )
    {
        return globalSave.curSelectLevel;
    }

    public int UserIdx
    {
        get { return AuthenticationManager.Instance.UserNo; }
    }

    internal bool Withdraw = false;

    /// <summary>
    /// Sets Instance as early as possible; Awake assigns it again.
    /// </summary>
    public UserDataManager()
    {
        Instance = this;
    }

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
    }

    /// <summary>
    /// Builds a logbook from table row 1000 and forces its Uid to 0 before storing it, so it is
    /// keyed under 0 and, through AddLogbook, also becomes CurrentLogbookMatchDatas and refreshes
    /// the logbook panel.
    /// </summary>
    public void LoadTutorial()
    {
        Data.Logbook data = Data.Logbook.GenerateDataWithSchemaData(1000);
        data.Schemadata.Uid = 0;
        UserDataManager.Instance.AddLogbook(data.Schemadata);
    }


    /// <summary>
    /// Rebuilds tutorial state from a step number alone, clearing both lists first so repeated
    /// calls do not pile up entries. For step 3, tutorials 1000 and 1002 are marked complete but
    /// 1001 is not, and every TutorialStep row with Step at most 3 has its script recorded so
    /// RunPopStageEvent will not replay it.
    /// </summary>
    public void TutorialStepCheck( int tutorialStep)
    {
        TutorialCheck.Clear();
        AlreadyPopStageEvent.Clear();
        if( tutorialStep >= 2 )
            TutorialComplete(1000);
        if( tutorialStep >= 3 )
            TutorialComplete(1002);
        if( tutorialStep >= 4 )
            TutorialComplete(1001);

        var metadatas = TableDataManager.GetMetadatas< Metadata.TutorialStep >();
        foreach (Metadata.TutorialStep metadata in metadatas)
        {
            if (tutorialStep >= metadata.Step)
            {
                AlreadyPopStageEvent.Add(metadata.Script);
            }
        }
    }

    /// <summary>
    /// Packs a score, a win count and a loss count into one long: bits 32 to 63 hold the score,
    /// bits 16 to 31 the wins, and bits 0 to 15 hold 0xFFFF minus the losses. For a non-negative
    /// score, comparing packed values orders by score, then more wins, then fewer losses.
    /// </summary>
    public class ScoreInfo
    {
        public ScoreInfo() { }

        /// <summary>
        ///  16비트 win , 16비트 lose, 32비트는 점수를 쓴다 ( 64비트 long 타입 )
        /// </summary>
        public static void Parse(long value , out int score , out ushort win , out ushort lose)
        {
            // A negative value, including one packed from a negative score, is treated as 0, so
            // all three outputs become 0.
            if (value < 0)
                value = 0;
            //win 
            score = (int)(value >> 32);

            long tempInt = value & 0x00000000FFFF0000;
            win = (ushort)(tempInt >> 16);

            tempInt = value & 0x000000000000FFFF;
            // A low field of 0 decodes as 0 losses, so an all-zero value reads as score 0, win 0,
            // lose 0; a packed loss count of 0 is stored as 0xFFFF and also decodes to 0.
            if (0 == tempInt)
                lose = 0;
            else
                lose = (ushort)(0xFFFF - (ushort)tempInt);
        }

        /// <summary>
        /// Example: ToLong(5, 3, 2) gives 5 shifted into the high 32 bits, 3 into bits 16 to 31 and
        /// 0xFFFD in the low 16 bits; Parse on that value returns score 5, win 3 and lose 0xFFFF
        /// minus 0xFFFD, which is 2.
        /// </summary>
        public static long ToLong(int score, ushort win, ushort lose)
        {
            long result = 0;
            result = score;
            result <<= 32;

            long win_temp = win;
            win_temp <<= 16;

            long lose_temp = 0xFFFF - lose;

            result = result | win_temp;
            result = result | lose_temp;

            return result;
        }

        /// <summary>
        /// Each single-field getter applies the same negative-to-zero rule and masks as Parse, so
        /// its result always equals the matching Parse output.
        /// </summary>
        public static int GetScore(long value)
        {
            if (value < 0)
                value = 0;
            int result = 0;
            result = (int)(value >> 32);
            return result;
        }

        public static ushort GetWin(long value)
        {
            if (value < 0)
                value = 0;
            long tempInt = value & 0x00000000FFFF0000;
            ushort result = (ushort)(tempInt >> 16);

            return result;
        }

        public static ushort GetLose(long value)
        {
            if (value < 0)
                value = 0;
            long tempInt = value & 0x000000000000FFFF;
            if (0 == tempInt)
                return 0;
            ushort result = (ushort)(0xFFFF - (ushort)tempInt);


            return result;
        }

    }

    public Message.Module.Colosseum.PersnalInfo ColosseumPersnalInfo { get; internal set; }

    /// <summary> 자신의 동맹_명예의 전당의 순위를 요청하기위해필요한 정보.</summary>
    public ushort ColosseumWin { get; internal set; }

    /// <summary> 자신의 동맹_명예의 전당의 순위를 요청하기위해필요한 정보.</summary>
    public ushort ColosseumLose { get; internal set; }

    /// <summary>
    /// Remove then Add replaces an existing UID. Add alone would throw on a duplicate key.
    /// </summary>
    public void AddMail(Schema.Data.Mail mail)
    {
        // Mail of a type not listed in the cases is dropped without being stored.
        switch (mail.Type)
        {
            case Schema.Enums.Mail.Type.Normal:
                {
                    NormalMailDatas.Remove(mail.UID);
                    NormalMailDatas.Add(mail.UID, mail);
                }
                break;

            case Schema.Enums.Mail.Type.PvP:
                PVPMailDatas.Remove(mail.UID);
                PVPMailDatas.Add(mail.UID, mail);
                break;

            case Schema.Enums.Mail.Type.Attack:
            case Schema.Enums.Mail.Type.Defense:
                PlunderMailDatas.Remove(mail.UID);
                PlunderMailDatas.Add(mail.UID, mail);
                break;

            default:
                break;
        }
    }

    public static Message.Module.Synchronize.PurchaseCount PurchaseCountMsg { get; internal set; }

    public void SetCurSelecetLevel(int region)
    {
        globalSave.curSelectLevel = region;
    }

    #region 서버와 동기화 처리된 데이터 

    /// <summary>
    /// Order matters: characters refresh before ship deploy data, because the deploy refresh
    /// rebuilds boarding lists from CharacterDatas.
    /// </summary>
    public void OnRefreshAll()
    {
        OnRefreshCharacterData();
        OnRefreshShipDeployData();
        OnRefreshShipStatData();

        OnRefreshGameMoney();
        OnRefreshCashMoney();
    }
    /// <summary>
    /// Empties inventories, mail, logbooks, decorations and tutorial lists, then calls
    /// OnRefreshAll; with CharacterDatas empty, the deploy refresh rebuilds BoardingCharacterDatas
    /// as empty. ShipPresets, FavoriteCharacterDatas, FriendsDatas and the currency fields are left
    /// as they are.
    /// </summary>
    public void DataClear()
    {
        TrapsLv.Clear();
        AlreadyPopStageEvent.Clear();

        //인벤토리 해쉬 어레이 초기화
        CharacterDatas.Clear();

        // 잠수함
        PirateIDCounter.Clear();

        // 튜토리얼
        TutorialCheck.Clear();

        // 함대
        DecoDatas.Clear();

        // 땅 확장
        ExtensionRegion = 0;
        ExtensionCount = 0;

        DecoDatas.Clear();
        BoardingDecoDatas.Clear();
        haveShips.Clear();
        haveCannons.Clear();
        haveThemes.Clear();

        ItemDatas.Clear();
        SkinDatas.Clear();

        // 메일
        NormalMailDatas.Clear();
        PVPMailDatas.Clear();
        PlunderMailDatas.Clear();

        LogbookDatas.Clear();
        TraningSlotDatasByCharacterId.Clear();
        TraningSlotDatas.Clear();

        // Ship upgrade levels go back to 1 before OnRefreshAll reloads the deploy data into the
        // same match object.
        if( null != CurrentShipMatchDatas )
        {
            CurrentShipMatchDatas.SchemaData.AccuracyLevel = 1;
            CurrentShipMatchDatas.SchemaData.ImpactLevel = 1;
            CurrentShipMatchDatas.SchemaData.PowerLevel = 1;
        }

        OnRefreshAll();
    }

    /// <summary>
    /// Records the name before loading the event, so a call for the same name made while LoadEvent
    /// runs returns at the check above.
    /// </summary>
    public void RunPopStageEvent(string eventName)
    {
        for (int i = 0; i < AlreadyPopStageEvent.Count; i++)
        {
            if (AlreadyPopStageEvent[i].CompareTo(eventName) == 0)
                return;
        }

        AlreadyPopStageEvent.Add(eventName);

        StageEventManager.Instance.LoadEvent(eventName);
    }

    /// <summary>
    /// Runs the script of the scene's Tutorial row, once as RunPopStageEvent does.
    /// </summary>
    public void RunTutorial(string scene)
    {
        // When several rows share the scene, each matching script runs in table order unless it
        // was already recorded.
        foreach (Metadata.Tutorial tutorial in TableDataManager.GetMetadatas<Metadata.Tutorial>())
        {
            if (tutorial.Scene == scene)
                RunPopStageEvent(tutorial.Script);
        }
    }

    /// <summary>
    /// The tutorial's part at that step has ended: the next step, kept by the server.
    /// </summary>
    public void NextTutorialStep(int step)
    {
        // The guard makes the call idempotent per step: with TutorialStep 2, NextTutorialStep(2)
        // sends the message and sets 3, and a second NextTutorialStep(2) does nothing.
        if (TutorialStep != step)
            return;
        Galrolio.Network.Write(new Message.Module.Play.TutorialStep());
        TutorialStep++;
    }

    /// <summary>
    /// Resets per-battle state: gunpowder and mana to their maximums and the fever counter, flag
    /// and timer to 0.
    /// </summary>
    public void BattleSetting()
    {
        GunpowderCost = MaxGunpowder;
        SpellMana = MaxSpellMana;
        FeverCnt = 0;
        FeverBool = 0;
        feverTime = 0;
    }

    /// <summary>
    /// Adds f to the fever counter unless fever is locked by user level, no in-game scene exists,
    /// or the mode is Colosseum, Arena or Ground. A count that passes 100 is clamped and starts
    /// fever; one that drops below 0 is clamped and ends it.
    /// </summary>
    public void IncFever( int f )
    {
        if (Instance.UserLevel < Config.OpenLevel.Fever)
            return;

        if (InGameScene.Instance == null)
            return;

        if (InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Colosseum ||
            InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Arena)
            return;

        if (InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Ground)
            return;

        FeverCnt += f;

        // Reaching exactly 100 does not start fever: from 95, adding 5 gives 100 with no fever,
        // and a further 1 gives 101, which is clamped to 100 and starts it.
        if (100 < (int)FeverCnt)
        {
            FeverCnt = 100;

            // The FeverBool check keeps the status effect and start animation from repeating while
            // the counter stays capped during an active fever.
            if ( 1 != (int)FeverBool && null != InGameScene.Instance)
            {
                if (null != InGameScene.Instance.enemyShip)
                {
                    List<Character> characters = InGameScene.Instance.enemyShip.naviStage.charactersInNaviStage;
                    Metadata.StatusEffect metadata = TableDataManager.GetMetadata<Metadata.StatusEffect>(Config.Fever.FeverStatusEffect);
                    for( int i = 0; i < characters.Count; ++i )
                    {
                        // Only team 0 characters standing on the enemy ship's stage receive the
                        // fever status effect.
                        if ( characters[i].GetCurTeam() != 0 )
                            continue;

                        characters[i].AddStatusEffect(metadata , null , null , false);
                        characters[i].OnStartFeverInEnmyShip();
                    }
                }

                InGameDeckPanel ui;
                if( UIManager.Instance.TryGetPanel( out ui ) )
                {
                    ui.OnFeverAni();
                    Effect.BaseEffect.CreateEffectFromPrefab(InGameScene.EffectAssetBundles.FX_FeverOn, ui.GetFeverObj(), ui.GetFeverObj());
                }

            }

            FeverBool = 1;
        }

        // When a negative f takes the count below 0, fever ends and the enemy-ship characters are
        // released when an enemy ship exists.
        if ( 0 > (int)FeverCnt )
        {
            FeverBool = 0;
            FeverCnt = 0;

            // fever 캐릭터 정지상태 해제
            if (null != InGameScene.Instance.enemyShip)
            {
                List<Character> characters = InGameScene.Instance.enemyShip.naviStage.charactersInNaviStage;
                for (int i = 0; i < characters.Count; ++i)
                {
                    if (characters[i].GetCurTeam() != 0)
                        continue;

                    characters[i].OnFinishFeverInEnemyShip();
                }
            }
        }

        // Any positive step replays the gauge animation and resets feverTime to 0, even when the
        // counter was already capped.
        if ( 0 < f )
        {
            InGameDeckPanel ui;
            if( UIManager.Instance.TryGetPanel(out ui))
            {
                ui.OnFeverAni();
            }
            feverTime = 0;
        }
    }

    /// <summary>
    /// Raises gunpowder and caps it at MaxGunpowder: with a maximum of 300, 280 plus 50 becomes
    /// 300. The panel gets the new value as its target.
    /// </summary>
    public void IncGunpowder(int c)
    {
        GunpowderCost += c;
        if (MaxGunpowder < GunpowderCost)
            GunpowderCost = MaxGunpowder;

        InGameDeckPanel ui;
        if (UIManager.Instance.TryGetPanel(out ui))
            ui.SetDestGunpowder((int)GunpowderCost);

    }
    /// <summary>
    /// Each shot costs a fixed 100 and the result floors at 0, so 60 becomes 0.
    /// </summary>
    public void FireGunpowder()
    {
        GunpowderCost -= 100;
        if (0 > GunpowderCost)
            GunpowderCost = 0;

        InGameDeckPanel ui;
        if (UIManager.Instance.TryGetPanel(out ui))
        {
            ui.SetDestGunpowder((int)GunpowderCost);
            ui.GunpowderFireAni();
        }
    }

    public int GetDecoCount(int tableId)
    {
        int result = 0;
        if (!DecoDatas.TryGetValue(tableId, out result))
            return 0;

        return result;
    }

    /// <summary>
    /// Insert-or-replace; a count of 0 is stored as an entry, unlike the boarding counts.
    /// </summary>
    public void SetDecoData(int tableId, int cnt)
    {
        int result = 0;

        if (!DecoDatas.TryGetValue(tableId, out result))
        {
            DecoDatas.Add(tableId, cnt);
        }
        else
        {
            DecoDatas.Remove(tableId);
            DecoDatas.Add(tableId, cnt);
        }
    }

    /// <summary>
    /// Stores or replaces the preset for a slot without touching the selection or ShipDeployData;
    /// SeletPreset must be called to apply it.
    /// </summary>
    public void SetPreset(int slot , Schema.Data.Preset data)
    {
        Schema.Data.Preset result = null;
        if (!ShipPresets.TryGetValue(slot, out result))
        {
            ShipPresets.Add(slot, data);
        }
        else
        {
            ShipPresets.Remove(slot);
            ShipPresets.Add(slot, data);
        }
    }
    /// <summary>
    /// An unknown slot returns false and leaves the selection and deploy data unchanged; a known
    /// slot becomes the deploy data and the boarding lists are rebuilt.
    /// </summary>
    public bool SeletPreset( int slot )
    {
        Schema.Data.Preset tempPreset = null;
        if( ShipPresets.TryGetValue(slot , out tempPreset ) )
        {
            SelectedPresetSlot = slot;
            ShipDeployData = tempPreset;  
            OnRefreshShipDeployData();
            return true;
        }
        return false;
    }
    public int GetBoardingDecoCount(int tableId)
    {
        int result = 0;
        if (!BoardingDecoDatas.TryGetValue(tableId, out result))
            return 0;

        return result;
    }

    public void IncBoardingDecoCount(int tableId)
    {
        int result = 0;
        if (!BoardingDecoDatas.TryGetValue(tableId, out result))
        {
            BoardingDecoDatas.Add(tableId, 1);
        }
        else
        {
            BoardingDecoDatas.Remove(tableId);
            BoardingDecoDatas.Add(tableId, result + 1);
        }
    }

    /// <summary>
    /// A missing Id is ignored, and a count that would fall to 0 removes the entry, so
    /// GetBoardingDecoCount then returns 0 through the missing-key path.
    /// </summary>
    public void DecBoardingDecoCount(int tableId)
    {
        int result = 0;
        if (!BoardingDecoDatas.TryGetValue(tableId, out result))
        {
            return;
        }
        else
        {
            BoardingDecoDatas.Remove(tableId);
            if (result - 1 > 0)
                BoardingDecoDatas.Add(tableId, result - 1);
        }

    }

    public void SetTrapLv( int index, int level)
    {
        int result = 0;

        if (!TrapsLv.TryGetValue(index, out result))
        {
            TrapsLv.Add(index, level);
        }
        else
        {
            TrapsLv.Remove(index);
            TrapsLv.Add(index, level);
        }
    }

    public int GetTrapLv(int index )
    {
        int result = 0;
        if (!TrapsLv.TryGetValue(index, out result))
            return 1;

        return result;
    }

    /// <summary>
    /// Keeps the level number and its UserLevel table row in step; both should be set through this
    /// method.
    /// </summary>
    public void SetUserLevel(int level)
    {
        UserLevel = level;
        UserLevelData = TableDataManager.GetMetadata<Metadata.UserLevel>(level);
    }

    public bool GetIsTutorialComplete(int id)
    {
        if (TutorialCheck.Contains(id))
            return true;
        return false;
    }

    /// <summary>
    /// Idempotent: an id already recorded is not added again.
    /// </summary>
    public void TutorialComplete(int id)
    {
        if (TutorialCheck.Contains(id))
            return;
        TutorialCheck.Add((int)id);
    }


    public void OnRefreshShipStatData()
    {
        Controller.CannonController.Refresh();

        UIManager.Instance.RefreshUI<UI.ShipUpgradePopup>();
    }

    internal void DecreaseSpellMana(int value)
    {
        SpellMana -= value;
    }

    #region Ship Deploy
    /// <summary>
    /// With no deploy data or a deploy Id of 0, the "myship" map is loaded and converted into
    /// server form. The ship match object is created once and afterwards only has its Id changed
    /// and Data refreshed.
    /// </summary>
    public void OnRefreshShipDeployData()
    {
        if (ShipDeployData == null || ShipDeployData.Id == 0)
        {
            SerialData.Ship serialData = ShipMap.LoadShipMap("myship");
            ShipDeployData = ShipMap.ConvertShipSerialDataToServer(serialData);
        }

        if (CurrentShipMatchDatas == null)
        {
            Data.Ship shipData = Data.Ship.GenerateDataWithSchemaData(ShipDeployData.Id);
            CurrentShipMatchDatas = new SchemaDataMatch<SchemaData.Ship, Data.Ship>();
            CurrentShipMatchDatas.Data = shipData;
            CurrentShipMatchDatas.SchemaData = shipData.SchemaData;
        }
        else
        {
            CurrentShipMatchDatas.SchemaData.Id = ShipDeployData.Id;
            CurrentShipMatchDatas.Data.Refresh(0);
        }

        // ShipDeploySerialData must be set before the two rebuilds below, which read their
        // character UIDs and decoration Ids from it.
        ShipDeploySerialData = ShipMap.ConvertShipServerToSerialData(ShipDeployData);
        OnRefreshBordingCharacters();
        OnRefreshBoardingDeco();
    }

    /// <summary>
    /// Rebuilds the boarding list from characters present in a live ship, using its navigation
    /// stage when present and otherwise the ship's own characters. Null characters, UIDs not in
    /// CharacterDatas and repeated UIDs are skipped.
    /// </summary>
    public void AutoRefreshBoardingDataCharacter(ShipMap ship)
    {
        List<Character> characters = null;
        if (ship.naviStage == null)
            characters = ship.GetCharacterInShip();
        else
            characters = ship.naviStage.charactersInNaviStage;

        BoardingCharacterDatas.Clear();
        foreach (Character character in characters)
        {
            if (character == null)
                continue;

            int uid = character.Data.schemadata.UID;
            SchemaDataMatch<Schema.Data.Character, Data.Card> matchData = GetCharacterData(uid);
            if (matchData == null)
                continue;

            if (BoardingCharacterDatas.ContainsKey(uid))
                continue;

            BoardingCharacterDatas.Add(uid, matchData);
        }
    }

    /// <summary>
    /// Same rebuild as above but driven by the UIDs in the saved layout; each owned UID is added
    /// once and UIDs missing from the inventory are skipped.
    /// </summary>
    public void OnRefreshBordingCharacters()
    {
        ArrayList uidList = new ArrayList();
        ShipDeploySerialData.GetCharacterUidList(ref uidList);

        BoardingCharacterDatas.Clear();
        foreach (int uid in uidList)
        {
            SchemaDataMatch<Schema.Data.Character, Data.Card> matchData = GetCharacterData(uid);
            if (matchData == null)
                continue;

            if (BoardingCharacterDatas.ContainsKey(uid))
                continue;

            BoardingCharacterDatas.Add(uid, matchData);
        }
    }

    /// <summary>
    /// Each occurrence of a decoration Id in the layout adds one: Ids 7, 7, 9 give counts 7 to 2
    /// and 9 to 1.
    /// </summary>
    public void OnRefreshBoardingDeco()
    {
        ArrayList decoIdList = new ArrayList();
        ShipDeploySerialData.GetDecoIdList(ref decoIdList);

        BoardingDecoDatas.Clear();
        foreach (int decoId in decoIdList)
        {
            IncBoardingDecoCount(decoId);
        }
    }
    #endregion

    #region Trainin Slot
    /// <summary>
    /// For a slot with a character, returns null and stores nothing when that character already has
    /// a slot or is not in CharacterDatas. A slot with CharacterUID 0 is always stored but not
    /// indexed by character. Passing isRefresh false lets callers add several slots and refresh the
    /// panel once.
    /// </summary>
    public SchemaDataMatch<Schema.Data.TrainingSlot, Data.TrainingSlot> AddTraningSlot(Schema.Data.TrainingSlot schemaData, bool isRefresh = true)
    {
        if (schemaData.CharacterUID != 0)
        {
            if (TraningSlotDatasByCharacterId.ContainsKey(schemaData.CharacterUID))
            {
                return null;
            }
            if (!CharacterDatas.ContainsKey(schemaData.CharacterUID))
            {
                return null;
            }
        }

        var matchData = TraningSlotDatas.Add(schemaData.SlotUID, schemaData);
        if (schemaData.CharacterUID != 0)
        {
            TraningSlotDatasByCharacterId.Add(schemaData.CharacterUID, matchData);
        }

        if (isRefresh)
        {
            OnRefreshTrainingSlotData();
        }

        return matchData;
    }


    public void OnRefreshTrainingSlotData()
    {
        UIManager.Instance.RefreshUI<UI.PirateTrainingPanel>();
    }
    #endregion


    #region Character
    public void OnRefreshRemoveCharacterData()
    {
        OnRefreshCharacterData();
    }

    public void OnRefreshCharacterData()
    {
        CharacterManager.Refresh();
    }
    #endregion Character


    #region 인벤토리
    #region 카드 인벤토리 관련
    /// <summary>
    /// Returns a Data.Card or Data.Item, or null. A UID of 0 yields a new unstored object for
    /// Pirate or Item cards. For a stackable card already held, the stored count is set to the new
    /// total and a separate Item carrying only the increase is returned: held 5, incoming 8,
    /// returns Count 3 and stores 8. Otherwise the card is added to the inventory matching its
    /// metadata; exceptions are logged and give null.
    /// </summary>
    public object AddCard(Schema.Data.Character schemaData, bool isRefresh = true)
    {
        Metadata.Card metadata = TableDataManager.GetMetadata<Metadata.Card>(schemaData.Id);

        if (metadata == null)
        {
            return null;
        }

        metadata.Bind = true;

        try
        {
            if (schemaData.UID == 0)
            {
                switch (metadata.Inventory)
                {
                    case Enums.CardMeta.InventoryType.Pirate:
                        Data.Card _card = new Data.Card();
                        _card.Init(schemaData, null);
                        return _card;
                    case Enums.CardMeta.InventoryType.Item:
                        Data.Item _item = new Data.Item();
                        _item.Init(schemaData, null);
                        return _item;
                }
            }

            if (metadata.CharType != Enums.CardMeta.CardType.None && metadata.IsStackable())
            {
                // A stackable card with Count 0 is not added and gives null.
                if (schemaData.Count == 0) return null;
                SchemaDataMatch<Schema.Data.Character, Data.Item> match_itemdata;
                if (ItemDatas.TryGetValue(schemaData.UID, out match_itemdata))
                {
                    Schema.Data.Character duplicateSchema = Data.Data.DuplicateSchema(schemaData);
                    Data.Item dScheme = new Data.Item();
                    duplicateSchema.Count -= match_itemdata.SchemaData.Count;
                    dScheme.Init(duplicateSchema, null);

                    match_itemdata.SchemaData.Count = schemaData.Count;
                    match_itemdata.Refresh();
                    return dScheme;
                }
                else
                {
                    if (schemaData.Count == 0) return null;
                }
            }

            switch (metadata.Inventory)
            {
                case Enums.CardMeta.InventoryType.Pirate:
                    return AddCharacter(schemaData, isRefresh).Data;
                case Enums.CardMeta.InventoryType.Item:
                    return AddItem(schemaData, isRefresh).Data;
                case Enums.CardMeta.InventoryType.Other:
                    return AddSkin(schemaData, isRefresh).Data;
            }
        }
        catch
        {
            Util.Debug.LogError("CardAddInventoryErr");
        }

        return null;


    }

    /// <summary>
    /// Linear scan comparing table Id, not UID; entries with a null value are skipped.
    /// </summary>
    public bool IsHaveItemID(int tableID)
    {
        for (int i = 0; i < ItemDatas.List.Count; i++)
        {
            var data = ItemDatas.List[i].value;
            if (data == null)
            { continue; }

            if (data.SchemaData.Id == tableID)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Items are checked before characters; a UID in neither collection is ignored.
    /// </summary>
    public void RemoveCard(int uid, bool isRefresh = true)
    {
        if (ItemDatas.ContainsKey(uid))
            RemoveItem(uid, isRefresh);
        else if (CharacterDatas.ContainsKey(uid))
            RemoveCharacter(uid, isRefresh);
    }

    /// <summary>
    /// Returns null and changes nothing when either UID is not held. Otherwise copies the item's
    /// table Id, level and rank into the matching slot (level only for accessories), refreshes the
    /// card and removes the item from inventory without a UI refresh.
    /// </summary>
    public Data.Card EquipItem(int characterUid, int itemUid)
    {
        SchemaDataMatch<Schema.Data.Character, Data.Card> _character;

        if (!CharacterDatas.TryGetValue(characterUid, out _character))
            return null;

        SchemaDataMatch<Schema.Data.Character, Data.Item> item;

        if (!ItemDatas.TryGetValue(itemUid, out item))
            return null;

        switch (item.Data.metadata.CharType)
        {
            case Enums.CardMeta.CardType.Weapon:
                _character.SchemaData.Weapon = item.SchemaData.Id;
                _character.SchemaData.WeaponLv = item.Data.GetLevel();
                _character.SchemaData.WeaponRank = item.Data.GetRank();
                break;
            case Enums.CardMeta.CardType.Armor:
                _character.SchemaData.Armor = item.SchemaData.Id;
                _character.SchemaData.ArmorLv = item.Data.GetLevel();
                _character.SchemaData.ArmorRank = item.Data.GetRank();
                break;
            case Enums.CardMeta.CardType.Accessory:
                _character.SchemaData.Accessory = item.SchemaData.Id;
                _character.SchemaData.AccLv = item.Data.GetLevel();
                break;
        }
        _character.Refresh();
        RemoveItem(itemUid, false);
        return _character.Data;
    }

    /// <summary>
    /// Any Id whose table row is not a skin sets the character's skin to 0.
    /// </summary>
    public Data.Card EquipSkin(int characterUid, int skinId)
    {
        SchemaDataMatch<Schema.Data.Character, Data.Card> _character;

        if (!CharacterDatas.TryGetValue(characterUid, out _character))
            return null;

        Metadata.Card metadata = TableDataManager.GetMetadata<Metadata.Card>(skinId);
        if (metadata.CharType == Enums.CardMeta.CardType.Skin)
        {
            _character.SchemaData.Skin = skinId;
            _character.Refresh();
        }
        else
        {
            _character.SchemaData.Skin = 0;
            _character.Refresh();
        }

        return _character.Data;
    }

    #region 아이템
    /// <summary>
    /// Keyed by UID; isRefresh false defers the item refresh to the caller.
    /// </summary>
    public SchemaDataMatch<Schema.Data.Character, Data.Item> AddItem(Schema.Data.Character schemaData, bool isRefresh = true)
    {
        var matchData = ItemDatas.Add(schemaData.UID, schemaData);

        if (isRefresh)
        {
            OnRefreshItemData();
        }
        return matchData;
    }

    public void RemoveItem(int uid, bool isRefresh = true)
    {
        ItemDatas.Remove(uid);

        if (isRefresh)
        {
            OnRefreshItemData();
        }
    }

    public void OnRefreshItemData()
    {
    }
    #endregion
    #region 스킨
    /// <summary>
    /// When a skin of the same table Id is already held, a new match is built and returned without
    /// being stored, so callers get the same shape either way.
    /// </summary>
    public SchemaDataMatch<Schema.Data.Character, Data.Item> AddSkin(Schema.Data.Character schemaData, bool isRefresh = true)
    {
        if (SkinDatas.ContainsKey(schemaData.Id))
        {
            SchemaDataMatch<Schema.Data.Character, Data.Item> dup = new SchemaDataMatch<Schema.Data.Character, Data.Item>();
            dup.SchemaData = schemaData;
            dup.Data = System.Activator.CreateInstance(typeof(Data.Item)) as Data.Item;
            dup.Data.Init(schemaData, null);
            return dup;
        }

        var matchData = SkinDatas.Add(schemaData.Id, schemaData);

        if (isRefresh)
        {
            OnRefreshItemData();
        }

        return matchData;
    }
    #endregion
    #endregion

    #region 게임 내부에서 쓰는 별명

    /// <summary>
    /// Owning a pirate means a counter above 0; an Id whose cards were all removed keeps an entry
    /// with 0.
    /// </summary>
    public bool IsHavePirate(int id)
    {
        if (!PirateIDCounter.ContainsKey(id))
            return false;

        if (PirateIDCounter[id] <= 0)
            return false;

        return true;
    }

    /// <summary>
    /// Scans every preset's characters, not only the selected preset.
    /// </summary>
    public bool IsInPreset(int uid)
    {
        foreach( var item in ShipPresets)
        {
            foreach( var characterData in item.Value.AllCharacters )
            {
                if (characterData.UID == uid)
                    return true;
            }
        }

        return false;
    }

    public SchemaDataMatch<Schema.Data.Character, Data.Card> GetCharacterData(int uid)
    {
        SchemaDataMatch<Schema.Data.Character, Data.Card> character;
        if (!CharacterDatas.TryGetValue(uid, out character))
            return null;

        return character;
    }

    /// <summary>
    /// Besides storing the card by UID, raises the owned count for its table Id and indexes it as a
    /// favorite when flagged.
    /// </summary>
    public SchemaDataMatch<Schema.Data.Character, Data.Card> AddCharacter(Schema.Data.Character schemaData, bool isRefresh = true)
    {
        var matchData = CharacterDatas.Add(schemaData.UID, schemaData);

        if (!PirateIDCounter.ContainsKey(matchData.SchemaData.Id))
        {
            PirateIDCounter.Add(matchData.SchemaData.Id, 0);
        }

        PirateIDCounter[matchData.SchemaData.Id]++;

        if (schemaData.Favorite)
        {
            FavoriteCharacterDatas.Add(schemaData.UID, matchData);
        }

        if (isRefresh)
        {
            OnRefreshCharacterData();
        }

        return matchData;
    }

    /// <summary>
    /// Reads the card's table Id before removing it so the counter can be lowered. RemoveCard only
    /// calls this for a UID already present in CharacterDatas.
    /// </summary>
    public void RemoveCharacter(int uid, bool isRefresh = true)
    {
        if (PirateIDCounter.ContainsKey(CharacterDatas[uid].SchemaData.Id))
        {
            --PirateIDCounter[CharacterDatas[uid].SchemaData.Id];
        }
        CharacterDatas.Remove(uid);
        FavoriteCharacterDatas.Remove(uid);

        if (isRefresh)
        {
            OnRefreshRemoveCharacterData();
        }
    }

    #endregion

    #endregion 인벤토리

    #region Logbook

    /// <summary>
    /// The newly added logbook also becomes CurrentLogbookMatchDatas.
    /// </summary>
    public SchemaDataMatch<SchemaData.Logbook, Data.Logbook> AddLogbook(SchemaData.Logbook schemaData)
    {
        var matchData = LogbookDatas.Add(schemaData.Uid, schemaData);
        CurrentLogbookMatchDatas = matchData;
        OnRefreshLogbookDatas();

        return matchData;
    }

    public void RemoveLogbook(UInt32 uid)
    {
        LogbookDatas.Remove(uid);
        OnRefreshLogbookDatas();
    }

    public void OnRefreshLogbookDatas()
    {
        UIManager.Instance.RefreshUI<UI.LogbookPanel>();
    }

    public SchemaDataMatch<SchemaData.Logbook, Data.Logbook> CurrentLogbookMatchDatas { get; private set; }

    #endregion Logbook

    #region 유저 데이터

    /// <summary>
    /// Each setter stores the value and then refreshes the panels that show it.
    /// </summary>
    public void SetGameMoney(int value)
    {
        GameMoney = value; OnRefreshGameMoney();
    }
    public void SetCashMoney(int value)
    {
        CashMoney = value; OnRefreshCashMoney();
    }
    public void SetMagicBeer(int value)
    {
        MagicBeer = value; OnRefreshMagicBeer();
    }

    public void OnRefreshGameMoney()
    {
        UIManager.Instance.RefreshUI<ResourcePanel>();
        PirateTrainingPanel.RefeshMoney();
    }
    private void OnRefreshCashMoney()
    {
        UIManager.Instance.RefreshUI<ResourcePanel>();
        PirateTrainingPanel.RefeshMoney();
    }
    private void OnRefreshMagicBeer()
    {
        UIManager.Instance.RefreshUI<ResourcePanel>();
    }
    private void OnrefreshCurrency()
    {
        UIManager.Instance.RefreshUI<ResourcePanel>();
        PirateTrainingPanel.RefeshMoney();
    }
    /// <summary>
    /// Closes the rename popup if it is open, then refreshes the resource panel that shows the
    /// name.
    /// </summary>
    public void OnRefreshUserName()
    {
        RenamePopup popup;
        if (UIManager.Instance.TryGetPanel<RenamePopup>(out popup))
        {
            popup.OnClickClose();
        }

        UIManager.Instance.RefreshUI<ResourcePanel>();
    }

    /// <summary>
    /// A null currency is ignored. Otherwise every currency, count and refresh time is overwritten
    /// from the server data, with BlackRudder mapped onto PlunderRudder, and then one refresh
    /// covers them all.
    /// </summary>
    public void SetCurrency(Schema.Data.Currency currency)
    {
        if (null == currency)
            return;

        this.CashMoney = currency.Cash;
        this.GameMoney = currency.Gold;
        this.MagicBeer = currency.MagicBeer;
        this.Honor = currency.Honor;
        this.Ticket = currency.Ticket;
        this.RefreshTicket = new DateTime(currency.RefreshTicket);
        this.Rudder = currency.Rudder;
        this.RefreshRudder = new DateTime(currency.RefreshRudder);
        this.PlunderRudder = currency.BlackRudder;
        this.RefreshPlunderRudder = new DateTime(currency.RefreshBlackRudder);

        OnrefreshCurrency();
    }



    #endregion 유저 데이터

    #endregion

    /// <summary>
    /// Complete is ignored; every other code is logged as a warning. Four codes also open an OK
    /// popup with a system text, and all others are only logged.
    /// </summary>
    public static void PopUpServerErrorCode(Schema.Enums.ErrorCode.Type error)
    {
        if (error == Schema.Enums.ErrorCode.Type.Complete) return;
        Util.Debug.LogWarning(error.ToString());

        switch (error)
        {
            case Schema.Enums.ErrorCode.Type.ErrorCodeNotSet:
                {
                    var popup = UIManager.Instance.Create<UIPopup>();
                    UI.Popup.DefualtPopupStyle style = popup.Init(UIPopup.PopupStyle.CommonOk);

                    style.SetText(0, Enums.TextCategory.System, 330);
                }
                break;
            case Schema.Enums.ErrorCode.Type.NotEnoughCash:
                {
                    var popup = UIManager.Instance.Create<UIPopup>();
                    UI.Popup.DefualtPopupStyle style = popup.Init(UIPopup.PopupStyle.CommonOk);

                    style.SetText(0, Enums.TextCategory.System, 120);
                }
                break;
            case Schema.Enums.ErrorCode.Type.PcStoreReceiptVerifFail:
                {
                    var popup = UIManager.Instance.Create<UIPopup>();
                    UI.Popup.DefualtPopupStyle style = popup.Init(UIPopup.PopupStyle.CommonOk);

                    style.SetText(0, Enums.TextCategory.System, 4);
                }
                break;
            case Schema.Enums.ErrorCode.Type.DeprecatedServerApiVersion:
                {
                    var popup = UIManager.Instance.Create<UIPopup>();
                    UI.Popup.DefualtPopupStyle style = popup.Init(UIPopup.PopupStyle.CommonOk);

                    style.SetText(0, Enums.TextCategory.System, 628);
                }
                break;
        }
    }
}
