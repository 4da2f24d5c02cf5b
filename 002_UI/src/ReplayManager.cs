using System.Collections;
using System.Collections.Generic;
using static Scene.Base;
using Scene;
using Util;

/// <summary>
/// Records one battle's actions, seed and fleets, and replays a record by queueing its actions and
/// releasing each once the replay clock passes its start time.
/// </summary>
public class ReplayManager : UnityEngine.MonoBehaviour
{
    public static ReplayManager Instance = null;
    public SerialData.ReplayData saveReplay;
    float curTime = 0.0f;
    
    public ReplayManager()
    {
        // Set in the constructor, so the last instance constructed wins.
        Instance = this;
    }
    
    public float GetCurTime()
    {
        return curTime;
    }

    [UnityEngine.SerializeField]
    bool saveData = false;

    [UnityEngine.SerializeField]
    bool loadData = false;

    bool IsDontSaveRelplay = false;
    
    private Queue<Replay.ReplayAction> replayQue = new Queue<Replay.ReplayAction>();
    

    void UpdateReplayAction()
    {
        // Every overdue action at the head starts in the same FixedUpdate, and actions must be
        // queued in time order.
        while (replayQue.Count > 0)
        {
            Replay.ReplayAction action = replayQue.Peek();
            
            // Strictly greater than: an action stamped 0.0 waits one tick, since the clock is already
            // 0.04 when the first check runs.
            if (curTime <= action.StartTime)
                return;

            action.Start();

            // Records the random count after each replayed action so it can be compared with
            // listRandCountTemp from the recording run.
            listReplayRandCountTemp.Add(global::Util.Random.RandCount);

            replayQue.Dequeue();
        }
    }

    public void ClearAction()
    {
        if (replayQue.Count == 0)
        {
            return;
        }

        replayQue.Clear();
    }


    [UnityEngine.SerializeField]
    int curRandomCount;

    public int saveSeed;

    public bool CheckRandomTrace = false;
    public bool RecodeRandomTrace = false;
    int randTraceCnt = 0;

    public string PrevCallStack;

    void FixedUpdate()
    {
        curRandomCount = global::Util.Random.RandCount;
        if (Scene.InGameScene.Instance != null)
        {
            // Advances by a fixed 0.04 per physics tick, not by real time, so recorded times match
            // on replay. The clock only runs while an in-game scene exists.
            curTime += 0.04f;
        }
        // Runs after the clock step, so an action fires on the first tick its time is exceeded.
        UpdateReplayAction();

        if (saveData == true)
        {
            SaveReplayData();
            saveData = false;
        }

        if (loadData == true)
        {
            string keyValue = "Replay";
            // The load toggle reads the record from the bundle named "data_map.unity3d" under key
            // "Replay".
            SerialData.ReplayData replayData = ResourceManagerNew.Instance.Deserailize<SerialData.ReplayData>("data_map.unity3d", keyValue);
            LoadReplayData(replayData);
            loadData = false;
        }        
    }

    public void SaveAction(SerialData.ReplayData.ReplayAction save)
    {
        if (IsDontSaveRelplay)
            return;

        if(saveReplay == null) 
            return;

       

        // Stores the random count before the action runs, in step with listReplayRandCountTemp on
        // replay.
        listRandCountTemp.Add(global::Util.Random.RandCount);

        saveReplay.Actions.Add(save);
    }

    public List<int> listRandCountTemp = new List<int>();
    public List<int> listReplayRandCountTemp = new List<int>();
    public void SaveAction(Replay.ActionType type, int values1 = 0, int values2 = 0, int values3 = 0, int values4 = 0, int values5 = 0)
    {
        if (IsDontSaveRelplay)
            return;

        if (saveReplay == null)
            return;

        SerialData.ReplayData.ReplayAction newSave = new SerialData.ReplayData.ReplayAction();

        newSave.type = type;
        // Stamped with the current replay clock, so timing depends on FixedUpdate having advanced
        // curTime.
        newSave.time = curTime;
        newSave.values1 = values1;
        newSave.values2 = values2;
        newSave.values3 = values3;
        newSave.values4 = values4;
        newSave.values5 = values5;


        SaveAction(newSave);
    }

    public void DontSaveReplay()
    {
        // Drops any record in progress; SaveAction does nothing until InitShipData is called
        // again.
        saveReplay = null;
        IsDontSaveRelplay = true;
    }

    public void TimerReset()
    {
        curTime = 0;
    }

    public void InitShipData(SerialData.Ship myShip, SerialData.Ship enemyShip, int LvPlus, int RankPlus, int saveSeed, int EnemyUserLv = 0)
    {
        // Starts a fresh record: clears the random counts and the clock, so action times are
        // relative to this call.
        listRandCountTemp.Clear();
        curTime = 0;
        
        IsDontSaveRelplay = false;
        saveReplay = new SerialData.ReplayData();
        saveReplay.Actions = new List<SerialData.ReplayData.ReplayAction>();

        saveReplay.myShip = myShip;
        saveReplay.enemyShip = enemyShip;
        saveReplay.randSeed = saveSeed;
        saveReplay.lvPlus = LvPlus;
        saveReplay.rankPlus = RankPlus;
        // The first action is always the Version entry: record version, this user's level, then
        // the enemy level. Server replays are rejected without a matching one.
        Instance.SaveAction(Replay.ActionType.Version, Config.Replay.Version, UserDataManager.Instance.UserLevel, EnemyUserLv, 0, 0);
    }

    public void CharUIDReset(List<SerialData.Ship.ShipChracter> charList)
    {
        foreach(var v in charList)
        {
            v.uid = 0;
        }
    }
    public void ClearRandomTrace()
    {
        CheckRandomTrace = false;
        RandomTrace.Clear();
        RandomTraceTime.Clear();
        RecodeRandomTrace = true;
    }

    public void OnCheckRandomTrace()
    {
        RecodeRandomTrace = false;
        CheckRandomTrace = true;
        randTraceCnt = 0;
    }

    public List<int> RandomTrace = new List<int>();
    public List<float> RandomTraceTime = new List<float>();


    /// <summary>
    /// In record mode, logs every random value with its time. In check mode, compares each value
    /// with the stored one at the same index, logs the first mismatch in value or time, and stops
    /// checking.
    /// </summary>
    public void msRandCallback(int seed)
    {
        if(RecodeRandomTrace)
        {
            RandomTrace.Add(seed);
            RandomTraceTime.Add(curTime);
        }
        else if (CheckRandomTrace)
        {
            // Check run has produced more values than were recorded; checking stops quietly.
            if(RandomTrace.Count <= randTraceCnt)
            {
                Debug.Log("Stop Trace");
                CheckRandomTrace = false;
                return;
            }
            if (RandomTrace[randTraceCnt] != seed )
            {
                Debug.Log("RandTrace - not" + RandomTrace[randTraceCnt] + " / " + seed);
                Debug.Log("RandTrace - PrevCallStack :" + PrevCallStack);
                Debug.Log("Stop Trace");
                CheckRandomTrace = false;                
                return;
            }
            // Exact float compare is meaningful because curTime only ever grows by the same fixed
            // steps.
            if (RandomTraceTime[randTraceCnt] != curTime)
            {
                Debug.Log("RandTraceTime - not" + RandomTraceTime[randTraceCnt] + " / " + curTime);
                Debug.Log("RandTrace - PrevCallStack :" + PrevCallStack);
                Debug.Log("Stop Trace");
                CheckRandomTrace = false;
                return;
            }
            randTraceCnt++;

            // Keeps the call stack of the last matching call, so a mismatch log shows what ran
            // just before the divergence.
            PrevCallStack = string.Empty;

            System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();

            System.Diagnostics.StackFrame[] stackFrames = stackTrace.GetFrames();

            foreach(var v in stackFrames)
            {
                PrevCallStack += v.GetMethod().Name + "\n";
            }
        }
    }

    public byte[] GetReplayDataByte()
    {
        var ret = Util.ByteConvert.ToByteArray(saveReplay);
        return ret;
    }

    public void SaveReplayData()
    {
        string keyValue = "Replay";
        string datapath = UnityEngine.Application.dataPath + "/BundleResources/Data/Replay/" + keyValue + ".txt";
        BinaryFile.Save(datapath, saveReplay);
       
    }

    public void LoadReplayData(SerialData.ReplayData Rdata)
    {
        listReplayRandCountTemp.Clear();
        curTime = 0;
        this.saveReplay = Rdata;
        this.saveSeed = saveReplay.randSeed;
        // The seed must be set before any actions replay so the random sequence repeats.
        global::Util.Random.SetSeed(this.saveSeed);
        replayQue.Clear();

        int[] setParam = new int[5];
        foreach (var v in saveReplay.Actions)
        {
            Replay.ReplayAction setAction = null;
            setParam[0] = v.values1;
            setParam[1] = v.values2;
            setParam[2] = v.values3;
            setParam[3] = v.values4;
            setParam[4] = v.values5;
            switch (v.type)
            {
                case Replay.ActionType.FireCharacter: setAction = new Replay.FireCharacter(); setAction.Init(v.time, setParam); break;
                case Replay.ActionType.LoadCharacter: setAction = new Replay.LoadCharacter(); setAction.Init(v.time, setParam); break;
                case Replay.ActionType.SwitchCannonSlot: setAction = new Replay.SwitchCannonSlot(); setAction.Init(v.time, setParam); break;          
                case Replay.ActionType.DoSpell: setAction = new Replay.DoSpell(); setAction.Init(v.time, setParam); break;
                case Replay.ActionType.SpellChange: setAction = new Replay.SpellChange(); setAction.Init(v.time, setParam); break;
                case Replay.ActionType.Withdraw: setAction = new Replay.Withdraw(); setAction.Init(v.time, setParam); break;
                case Replay.ActionType.DiselectCharacter: setAction = new Replay.DiselectCharacter(); setAction.Init(v.time, setParam); break;
                // Version entries are skipped here; this path does no version check.
                case Replay.ActionType.Version: //버젼검증 serialData에선 무시
                    continue;
            }
            // Types not listed leave setAction null, which still gets queued.
            replayQue.Enqueue(setAction);
        }

        

        GlobalSave.Instance.RegionEnemyLvPlus = saveReplay.lvPlus;
        GlobalSave.Instance.RegionEnemyRankPlus = saveReplay.rankPlus;
        InGameScene.SceneOption = new InGameScene.Option()
        {
            RegionReplayPVP = new InGameScene.Option.RegionReplayPVPOption()
            {
                DefShipSerialData = saveReplay.enemyShip,
                AtkShipSerialData = saveReplay.myShip,
            },

            Mode = Enums.Ingame.GameMode.RegionReplayPVP,
            IniterType = typeof(InGameScene.RegionReplayPVPIniter)

        };
        SceneManager.Instance.LoadScene<InGameScene>(null);

    }

    public void LoadReplayData(Schema.Data.Replay serverData)
    {
        listReplayRandCountTemp.Clear();
        curTime = 0;
        this.saveSeed = serverData.RandSeed;
        global::Util.Random.SetSeed(this.saveSeed);
        replayQue.Clear();

        int[] setParam = new int[5];
        bool isVersionmatched = false;
        int replayLevel = 0;
        int pvpMaxLevel = 0;
        foreach (var v in serverData.Actions)
        {
            Replay.ReplayAction setAction = null;
            setParam[0] = v.Value0;
            setParam[1] = v.Value1;
            setParam[2] = v.Value2;
            setParam[3] = v.Value3;
            setParam[4] = v.Value4;
            switch (v.Type)
            {
                case (int)Replay.ActionType.FireCharacter: setAction = new Replay.FireCharacter(); setAction.Init(v.Time, setParam); break;
                case (int)Replay.ActionType.LoadCharacter: setAction = new Replay.LoadCharacter(); setAction.Init(v.Time, setParam); break;
                case (int)Replay.ActionType.SwitchCannonSlot: setAction = new Replay.SwitchCannonSlot(); setAction.Init(v.Time, setParam); break;          
                case (int)Replay.ActionType.Withdraw: setAction = new Replay.Withdraw(); setAction.Init(v.Time, setParam); break;
                case (int)Replay.ActionType.DoSpell: setAction = new Replay.DoSpell(); setAction.Init(v.Time, setParam); break;
                case (int)Replay.ActionType.SpellChange: setAction = new Replay.SpellChange(); setAction.Init(v.Time, setParam); break;

                case (int)Replay.ActionType.DiselectCharacter: setAction = new Replay.DiselectCharacter(); setAction.Init(v.Time, setParam); break;
                case (int)Replay.ActionType.Version: //버젼검증
                    // setParam[0] holds the recorded version. A mismatch shows popup 645 and
                    // aborts without loading the scene, leaving the partially filled queue in
                    // place.
                    if(Config.Replay.Version == setParam[0])
                    {
                        replayLevel = setParam[1];
                        pvpMaxLevel = setParam[2];
                        isVersionmatched = true;
                    }
                    else
                    {
                        var popup = UIManager.Instance.Create<UI.UIPopup>();
                        var style = popup.Init(UI.UIPopup.PopupStyle.CommonOk);
                        style.SetText(0, Enums.TextCategory.System, 645);
                        return;
                    }
                    continue;
            }
            replayQue.Enqueue(setAction);
        }

        // A server record with no Version entry is refused the same way as a mismatch.
        if(!isVersionmatched)
        {
            var popup = UIManager.Instance.Create<UI.UIPopup>();
            var style = popup.Init(UI.UIPopup.PopupStyle.CommonOk);
            style.SetText(0, Enums.TextCategory.System, 645);
            return;
        }

        // Attacker characters come first, then defender characters, in one list.
        GlobalSave.Instance.listPvpCharacter = (new List<Schema.Data.Character>());
        for(int i= 0; i<serverData.Attacker.AllCharacters.Count;i++) //공격덱
        {
            GlobalSave.Instance.listPvpCharacter.Add(serverData.Attacker.AllCharacters[i]);
        }

        for (int i = 0; i < serverData.Defender.AllCharacters.Count; i++) //수비덱
        {
            GlobalSave.Instance.listPvpCharacter.Add(serverData.Defender.AllCharacters[i]);
        }
        
        GlobalSave.Instance.pvpEnemyLevel = pvpMaxLevel;
        GlobalSave.Instance.RegionEnemyLvPlus = serverData.LvPlus;
        GlobalSave.Instance.RegionEnemyRankPlus = serverData.RankPlus;
        GlobalSave.Instance.PvpSpellUserLv = replayLevel;
        InGameScene.SceneOption = new InGameScene.Option()
        {
            RegionReplayPVP = new InGameScene.Option.RegionReplayPVPOption()
            {
                DefShipSerialData = ShipMap.ConvertShipServerToSerialData(serverData.Defender),
                AtkShipSerialData = ShipMap.ConvertShipServerToSerialData(serverData.Attacker),
            },

            Mode = Enums.Ingame.GameMode.RegionReplayPVP,
            IniterType = typeof(InGameScene.RegionReplayPVPIniter)

        };
        SceneManager.Instance.LoadScene<InGameScene>(null);

    }

    public Schema.Data.Replay ToServerReplay(Schema.Data.Preset pvpPreset)
    {
        Schema.Data.Replay retData = new Schema.Data.Replay();
        for (int i = 0; i < saveReplay.Actions.Count; i++)
        {
            Schema.Data.Replay.Action setAction = new Schema.Data.Replay.Action();
            setAction.Time = saveReplay.Actions[i].time;
            setAction.Type = (int)saveReplay.Actions[i].type;
            setAction.Value0 = saveReplay.Actions[i].values1;
            setAction.Value1 = saveReplay.Actions[i].values2;
            setAction.Value2 = saveReplay.Actions[i].values3; 
            setAction.Value3 = saveReplay.Actions[i].values4; 
            setAction.Value4 = saveReplay.Actions[i].values5;
            retData.Actions.Add(setAction);
        }

        // The attacker preset is the currently selected slot at upload time, not anything stored
        // in the record.
        retData.Attacker = UserDataManager.Instance.ShipPresets[UserDataManager.Instance.SelectedPresetSlot];

        for (int i = 0; i < retData.Attacker.AllCharacters.Count; i++)
        {
            var serverCharacter = UserDataManager.Instance.GetCharacterData(retData.Attacker.AllCharacters[i].UID);
            // Replaces each preset character with the full local character data looked up by UID.
            retData.Attacker.AllCharacters[i] = serverCharacter.SchemaData;
        }

        retData.Defender = pvpPreset;
        // Id is 0 for a newly created record.
        retData.Id = saveReplay.Id; // 초기생성시 0을 넣어준다.
        retData.RandSeed = saveReplay.randSeed;
        retData.LvPlus = saveReplay.lvPlus;
        retData.RankPlus = saveReplay.rankPlus;
        return retData;
    }
}
