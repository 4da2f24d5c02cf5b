using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// A ship (or a map such as the port) built from a saved layout: the hull's navigation from the
/// hull file of its base ship, masts and yards, then its crew, traps and decorations. The player's
/// ship faces right; the other side's is mirrored to face left. Positions in the layout are
/// relative to the ship's centre.
/// </summary>
public class ShipMap : MonoBehaviour
{
    const string HullBundle = "ship_prefab.unity3d";
    const string MapBundle = "data_map.unity3d";
    const float YardHalfWidth = 1.5f;
    const float MastHeight = 6f;

    /// <summary>
    /// Hull file: the navigation lines of a base ship, its length and where its cannon sits, in
    /// the ship's space facing right.
    /// </summary>
    [Serializable]
    public class Hull
    {
        public float Length;
        public float CannonX;
        public float CannonY;
        public List<Line> Lines = new List<Line>();
    }

    /// <summary>
    /// Move is SIDE or CROSS; Kind names NaviSector.Kind flags ("Cabin", "Wall, Cabin", ...).
    /// </summary>
    [Serializable]
    public class Line
    {
        public float x1;
        public float y1;
        public float x2;
        public float y2;
        public string Move = "SIDE";
        public string Kind = "None";
    }

    public NaviStage naviStage;

    /// <summary>
    /// Taken from the cannon prefab when the ship wakes.
    /// </summary>
    public CharacterCannon CharacterCannon { get; private set; }

    private SerialData.Ship shipData;
    private int baseShipTable;
    private bool isMine = true;
    private float shipLength;
    private List<Character> characters = new List<Character>();
    private List<MapObject> mapObjects = new List<MapObject>();
    private List<DecoObject> decos = new List<DecoObject>();
    private List<ShipObject> parts = new List<ShipObject>();
    private Dictionary<int, int> mastYardCounts = new Dictionary<int, int>();

    void Awake()
    {
        if (naviStage == null)
        {
            GameObject stage = new GameObject("NaviStage");
            stage.transform.SetParent(transform, false);
            naviStage = stage.AddComponent<NaviStage>();
        }
        if (CharacterCannon == null)
        {
            GameObject prefab = ResourceManagerNew.Instance.Load(HullBundle, "CharacterCannon") as GameObject;
            if (prefab != null)
            {
                GameObject cannon = Instantiate(prefab);
                cannon.transform.SetParent(transform, false);
                CharacterCannon = cannon.GetComponent<CharacterCannon>();
                // Shown once a hull places it.
                cannon.SetActive(false);
            }
        }
    }

    #region static
    /// <summary>
    /// A saved layout from the map bundle (JSON of SerialData.Ship, or its binary form, which the
    /// plunder search's computer targets name), or null.
    /// </summary>
    public static SerialData.Ship LoadShipMap(string name)
    {
        TextAsset text = ResourceManagerNew.Instance.Load<TextAsset>(MapBundle, name);
        if (text == null)
        {
            Debug.LogError("Ship map not found: " + name);
            return null;
        }
        SerialData.Ship ship = text.bytes.Length > 0 && text.bytes[0] == 0 ? (SerialData.Ship)Util.BinaryFile.Deserialize(text) : JsonUtility.FromJson<SerialData.Ship>(text.text);
        FillLists(ship);
        return ship;
    }

    /// <summary>
    /// The server form of a layout: ship, theme, captain and crew uids and places, with the
    /// records of the crew the player owns, the traps and decorations on the deck, and the masts
    /// with their yards.
    /// </summary>
    public static Schema.Data.Preset ConvertShipSerialDataToServer(SerialData.Ship ship)
    {
        Schema.Data.Preset preset = new Schema.Data.Preset();
        if (ship == null)
        {
            return preset;
        }
        preset.Id = ship.Id;
        preset.Theme = ship.Theme;
        preset.CaptainUID = ship.CaptainUID;
        FillLists(ship);
        foreach (SerialData.Ship.ShipMast mast in ship.Masts)
        {
            Schema.Data.Preset.ShipMast m = new Schema.Data.Preset.ShipMast { talbeID = mast.talbeID, posx = mast.posx, posy = mast.posy };
            foreach (SerialData.Ship.ShipYard yard in mast.Yards)
            {
                m.Yards.Add(new Schema.Data.Preset.ShipYard { yardTableID = yard.yardTableID, posx = yard.posx, posy = yard.posy });
            }
            preset.Masts.Add(m);
        }
        foreach (SerialData.Ship.ShipMapObj m in ship.MapObjs)
        {
            preset.MapObjs.Add(new Schema.Data.Preset.ShipMapObj { tableID = m.tableID, posx = m.posx, posy = m.posy, num = m.num, rot = m.rot, reverse = m.reverse, lv = m.lv });
        }
        foreach (SerialData.Ship.ShipDeco d in ship.DecoObjs)
        {
            preset.ShipDecos.Add(new Schema.Data.Preset.ShipDeco { tableID = d.tableID, posx = d.posx, posy = d.posy });
        }
        foreach (SerialData.Ship.ShipChracter c in ship.GetShipChracterList())
        {
            if (c.uid != 0)
            {
                preset.Characters.Add(new Schema.Data.Preset.ShipChracter { uid = c.uid, tableID = c.tableID, lv = c.lv, posx = c.posx, posy = c.posy });
                SchemaDataMatch<Schema.Data.Character, Data.Card> owned;
                if (UserDataManager.Instance != null && UserDataManager.Instance.CharacterDatas.TryGetValue(c.uid, out owned))
                {
                    preset.AllCharacters.Add(owned.SchemaData);
                }
            }
        }
        return preset;
    }

    /// <summary>
    /// The layout of a server preset: the crew where it stood (on the ship's own spots when the
    /// preset holds no places); a pirate missing from the preset's records is looked up among the
    /// player's own.
    /// </summary>
    public static SerialData.Ship ConvertShipServerToSerialData(Schema.Data.Preset preset)
    {
        SerialData.Ship ship = new SerialData.Ship();
        FillLists(ship);
        if (preset == null)
        {
            return ship;
        }
        ship.Id = preset.Id;
        ship.Theme = preset.Theme;
        ship.CaptainUID = preset.CaptainUID;
        foreach (Schema.Data.Preset.ShipMast mast in preset.Masts)
        {
            SerialData.Ship.ShipMast m = new SerialData.Ship.ShipMast { talbeID = mast.talbeID, posx = mast.posx, posy = mast.posy, Yards = new List<SerialData.Ship.ShipYard>() };
            foreach (Schema.Data.Preset.ShipYard yard in mast.Yards)
            {
                m.Yards.Add(new SerialData.Ship.ShipYard { yardTableID = yard.yardTableID, posx = yard.posx, posy = yard.posy });
            }
            ship.Masts.Add(m);
        }
        FillLists(ship);
        foreach (Schema.Data.Preset.ShipMapObj m in preset.MapObjs)
        {
            ship.MapObjs.Add(new SerialData.Ship.ShipMapObj { tableID = m.tableID, posx = m.posx, posy = m.posy, num = m.num, rot = m.rot, reverse = m.reverse, lv = m.lv });
        }
        foreach (Schema.Data.Preset.ShipDeco d in preset.ShipDecos)
        {
            ship.DecoObjs.Add(new SerialData.Ship.ShipDeco { tableID = d.tableID, posx = d.posx, posy = d.posy });
        }
        foreach (Schema.Data.Preset.ShipChracter c in preset.Characters)
        {
            SerialData.Ship.ShipChracter serial = new SerialData.Ship.ShipChracter { uid = c.uid, tableID = c.tableID, lv = Mathf.Max(1, c.lv), posx = c.posx, posy = c.posy };
            Schema.Data.Character schema = preset.AllCharacters.Find(a => a.UID == c.uid);
            SchemaDataMatch<Schema.Data.Character, Data.Card> owned;
            if (schema == null && UserDataManager.Instance != null && UserDataManager.Instance.CharacterDatas.TryGetValue(c.uid, out owned))
            {
                schema = owned.SchemaData;
            }
            if (schema != null)
            {
                serial.tableID = schema.Id;
                serial.lv = Data.Card.GetLevelByExp(schema.Exp);
            }
            ship.Characters.Add(serial);
        }
        return ship;
    }

    /// <summary>
    /// Sums the shown attack and HP of a preset's crew; returns the member with the most of both.
    /// </summary>
    public static Data.Card GetAtkDefSumNTopCharacterShip(Schema.Data.Preset preset, ref float atk, ref float def)
    {
        Data.Card top = null;
        if (preset == null)
        {
            return null;
        }
        foreach (Schema.Data.Character schema in preset.AllCharacters)
        {
            Data.Card card = new Data.Card();
            card.Init(schema);
            if (card.metadata == null)
            {
                continue;
            }
            atk += card.GetDisplayAttack();
            def += card.GetDisplayHP();
            if (top == null || card.GetDisplayAttack() + card.GetDisplayHP() > top.GetDisplayAttack() + top.GetDisplayHP())
            {
                top = card;
            }
        }
        return top;
    }

    private static void FillLists(SerialData.Ship ship)
    {
        if (ship.Characters == null) ship.Characters = new List<SerialData.Ship.ShipChracter>();
        if (ship.MapObjs == null) ship.MapObjs = new List<SerialData.Ship.ShipMapObj>();
        if (ship.DecoObjs == null) ship.DecoObjs = new List<SerialData.Ship.ShipDeco>();
        if (ship.Floors == null) ship.Floors = new List<SerialData.Ship.ShipFloor>();
        if (ship.Masts == null) ship.Masts = new List<SerialData.Ship.ShipMast>();
        if (ship.SkyYards == null) ship.SkyYards = new List<SerialData.Ship.ShipYard>();
        foreach (SerialData.Ship.ShipFloor floor in ship.Floors)
        {
            if (floor.Characters == null) floor.Characters = new List<SerialData.Ship.ShipChracter>();
            if (floor.MapObjs == null) floor.MapObjs = new List<SerialData.Ship.ShipMapObj>();
            if (floor.DecoObjs == null) floor.DecoObjs = new List<SerialData.Ship.ShipDeco>();
        }
        foreach (SerialData.Ship.ShipMast mast in ship.Masts)
        {
            if (mast.Yards == null) mast.Yards = new List<SerialData.Ship.ShipYard>();
            foreach (SerialData.Ship.ShipYard yard in mast.Yards)
            {
                if (yard.Characters == null) yard.Characters = new List<SerialData.Ship.ShipChracter>();
                if (yard.MapObjs == null) yard.MapObjs = new List<SerialData.Ship.ShipMapObj>();
                if (yard.DecoObjs == null) yard.DecoObjs = new List<SerialData.Ship.ShipDeco>();
            }
        }
    }
    #endregion

    #region build
    /// <summary>
    /// Builds the ship: isMine puts the player's crew on it facing right, otherwise an enemy crew
    /// facing left.
    /// </summary>
    public void CreateShip(SerialData.Ship data, bool isMine)
    {
        Terminate();
        if (data == null)
        {
            return;
        }
        FillLists(data);
        shipData = data;
        baseShipTable = data.Id;
        this.isMine = isMine;

        BuildHull("Ship_" + data.Id);
        ShipObject hull = AddPart("Ship_" + data.Id, Vector2.zero);
        EnvironmentManager.AddShipMatrial(hull);
        BuildMasts();
        NaviStageSetting();

        List<SerialData.Ship.ShipChracter> crew = data.GetShipChracterList();
        for (int i = 0; i < crew.Count; i++)
        {
            AddCrew(crew[i], i, crew.Count);
        }
        AddObjects(data.MapObjs, data.DecoObjs);
        foreach (SerialData.Ship.ShipFloor floor in data.Floors)
        {
            AddObjects(floor.MapObjs, floor.DecoObjs);
        }
        foreach (SerialData.Ship.ShipMast mast in data.Masts)
        {
            foreach (SerialData.Ship.ShipYard yard in mast.Yards)
            {
                AddObjects(yard.MapObjs, yard.DecoObjs);
            }
        }
    }

    /// <summary>
    /// Registers the stage with the navigation; a map built in its scene (no layout) takes the
    /// hull file named after its object.
    /// </summary>
    public void NaviStageSetting()
    {
        if (naviStage.GetNaviSectors().Count == 0)
        {
            BuildHull(gameObject.name);
        }
        if (NaviManager.Instance != null)
        {
            NaviManager.Instance.AddNaviStage(naviStage);
        }
    }

    private void BuildHull(string name)
    {
        TextAsset text = ResourceManagerNew.Instance.Load<TextAsset>(HullBundle, name);
        if (text == null)
        {
            return;
        }
        Hull hull = JsonUtility.FromJson<Hull>(text.text);
        shipLength = hull.Length;
        float dir = isMine ? 1f : -1f;
        foreach (Line line in hull.Lines)
        {
            Enums.Navi.MoveType move = (Enums.Navi.MoveType)Enum.Parse(typeof(Enums.Navi.MoveType), line.Move, true);
            NaviSector.Kind kind = (NaviSector.Kind)Enum.Parse(typeof(NaviSector.Kind), line.Kind, true);
            naviStage.AddSector(new Vector2(line.x1 * dir, line.y1), new Vector2(line.x2 * dir, line.y2), move, kind);
        }
        if (CharacterCannon != null)
        {
            CharacterCannon.transform.localPosition = new Vector3(hull.CannonX * dir, hull.CannonY, -1f);
            CharacterCannon.gameObject.SetActive(isMine);
        }
    }

    /// <summary>
    /// A mast is a ladder from its foot up past its highest yard; each yard a short floor across
    /// it.
    /// </summary>
    private void BuildMasts()
    {
        float dir = isMine ? 1f : -1f;
        foreach (SerialData.Ship.ShipMast mast in shipData.Masts)
        {
            CountMastYard(mast.talbeID);
            float top = mast.posy + MastHeight;
            foreach (SerialData.Ship.ShipYard yard in mast.Yards)
            {
                top = Mathf.Max(top, yard.posy + 1f);
            }
            naviStage.AddSector(new Vector2(mast.posx * dir, mast.posy), new Vector2(mast.posx * dir, top), Enums.Navi.MoveType.CROSS);
            AddPart(PartName("Mast_", mast.talbeID), new Vector2(mast.posx * dir, mast.posy));

            foreach (SerialData.Ship.ShipYard yard in mast.Yards)
            {
                CountMastYard(yard.yardTableID);
                float x = yard.posx * dir;
                ShipObject part = AddPart(PartName("Yard_", yard.yardTableID), new Vector2(x, yard.posy));
                // The yard meets the mast where they cross, so the ladder leads onto it.
                float cross = Mathf.Clamp(mast.posx * dir, x - YardHalfWidth, x + YardHalfWidth);
                naviStage.AddSector(new Vector2(x - YardHalfWidth, yard.posy), new Vector2(cross, yard.posy), Enums.Navi.MoveType.SIDE, NaviSector.Kind.Yard);
                naviStage.AddSector(new Vector2(cross, yard.posy), new Vector2(x + YardHalfWidth, yard.posy), Enums.Navi.MoveType.SIDE, NaviSector.Kind.Yard);
                foreach (NaviSector sector in naviStage.GetNaviSectors())
                {
                    if (sector.IsYard() && sector.yardObject == null)
                    {
                        sector.yardObject = part.gameObject;
                    }
                }
            }
        }
    }

    /// <summary>
    /// A mast or yard part: the model of the ship's theme for its row (MastConfig's ids follow the
    /// theme's columns, masts then yards then flag yards), else the part's own.
    /// </summary>
    private string PartName(string prefix, int tableId)
    {
        Metadata.MastTheme theme = shipData.Theme == 0 ? null : TableDataManager.GetMetadata<Metadata.MastTheme>(shipData.Theme);
        if (theme == null)
        {
            return prefix + tableId;
        }
        string[] parts = { theme.Mast_Short, theme.Mast_Middle, theme.Mast_Large, theme.Mast_WatchTower, theme.Yard_Short, theme.Yard_Middle, theme.Yard_Large, theme.FlagYard_Short, theme.FlagYard_Middle, theme.FlagYard_Large };
        return tableId >= 1 && tableId <= parts.Length ? parts[tableId - 1] : prefix + tableId;
    }

    private void CountMastYard(int tableId)
    {
        int count;
        mastYardCounts.TryGetValue(tableId, out count);
        mastYardCounts[tableId] = count + 1;
    }

    private ShipObject AddPart(string name, Vector2 local)
    {
        ShipObject part = ShipObjectPool.Instance.Alloc(name);
        part.transform.SetParent(naviStage.transform, false);
        part.transform.localPosition = local;
        part.transform.localScale = new Vector3(isMine ? 1f : -1f, 1f, 1f);
        parts.Add(part);
        return part;
    }

    /// <summary>
    /// The player's own pirate by uid, else a rival's as its record holds it, else a new one of
    /// the table id; a member without a place gets a spot spread along the deck.
    /// </summary>
    private void AddCrew(SerialData.Ship.ShipChracter member, int index, int count)
    {
        Character c = null;
        SchemaDataMatch<Schema.Data.Character, Data.Card> owned;
        Schema.Data.Character record;
        if (isMine && member.uid != 0 && UserDataManager.Instance.CharacterDatas.TryGetValue(member.uid, out owned))
        {
            c = CharacterManager.Instance.AddCharacter(owned.Data);
        }
        else if ((record = RivalRecord(member.uid)) != null)
        {
            Data.Card card = new Data.Card();
            card.Init(record);
            c = CharacterManager.Instance.AddCharacter(card);
        }
        else if (member.tableID != 0)
        {
            int lvPlus = isMine ? 0 : GlobalSave.Instance.RegionEnemyLvPlus;
            int rankPlus = isMine ? 0 : GlobalSave.Instance.RegionEnemyRankPlus;
            c = CharacterManager.Instance.AddCharacter(member.tableID, member.lv + lvPlus, rankPlus);
        }
        if (c == null)
        {
            return;
        }

        Vector2 local = new Vector2(member.posx, member.posy);
        if (member.posx == 0f && member.posy == 0f)
        {
            float half = Mathf.Max(1f, shipLength * 0.5f - 2f);
            local = new Vector2(-half + 2f * half * (index + 0.5f) / count, 0.5f);
        }
        Place(c.transform, local);
        c.ResetHomePos();
        c.SetCurTeam(isMine ? Enums.Pirate.Team.Player : Enums.Pirate.Team.Enemy);
        characters.Add(c);
    }

    /// <summary>
    /// A rival's pirate in a battle, with its awakening, rank and equipment: a replay's record of
    /// both crews, else the fought preset's (a live fight, the colosseum, a plunder raid).
    /// </summary>
    private static Schema.Data.Character RivalRecord(int uid)
    {
        Scene.InGameScene scene = Scene.InGameScene.Instance;
        Scene.InGameScene.Option option = Scene.InGameScene.SceneOption;
        if (uid == 0 || scene == null || option == null)
        {
            return null;
        }
        if (scene.CurMode == Enums.Ingame.GameMode.RegionReplayPVP)
        {
            return GlobalSave.Instance.GetPvpCharacterData(uid);
        }
        Schema.Data.Preset preset = option.PVP != null ? option.PVP.pvpEnemyPreset : option.PlunderSearch != null ? option.PlunderSearch.plunderEnemyPreset : null;
        return preset == null ? null : preset.AllCharacters.Find(a => a.UID == uid);
    }

    private void AddObjects(List<SerialData.Ship.ShipMapObj> objs, List<SerialData.Ship.ShipDeco> decoList)
    {
        Enums.Pirate.Team foe = isMine ? Enums.Pirate.Team.Enemy : Enums.Pirate.Team.Player;
        foreach (SerialData.Ship.ShipMapObj obj in objs)
        {
            MapObject m = MapObjectManager.AddMapObject(obj.tableID);
            if (m == null)
            {
                continue;
            }
            m.SetMapObjNumber(obj.num);
            m.CalcLv(Mathf.Max(1, obj.lv));
            m.SetActiveTeam(foe);
            m.SetDamegeTeam(foe);
            Place(m.transform, new Vector2(obj.posx, obj.posy));
            mapObjects.Add(m);
        }
        foreach (SerialData.Ship.ShipDeco deco in decoList)
        {
            DecoObject d = DecoManager.AddDeco(deco.tableID);
            if (d == null)
            {
                continue;
            }
            Place(d.transform, new Vector2(deco.posx, deco.posy));
            decos.Add(d);
        }
    }

    private void Place(Transform t, Vector2 local)
    {
        float dir = isMine ? 1f : -1f;
        t.SetParent(naviStage.transform, false);
        t.localPosition = new Vector3(local.x * dir, local.y, t.localPosition.z);
    }

    /// <summary>
    /// Sends everything the ship made back to its pool and clears the navigation.
    /// </summary>
    public void Terminate()
    {
        foreach (Character c in characters)
        {
            if (c != null && c.IsLive && c.gameObject.activeSelf)
            {
                c.transform.parent = null;
                c.Destroy();
            }
        }
        foreach (MapObject m in mapObjects)
        {
            if (m != null && m.gameObject.activeSelf)
            {
                m.transform.parent = null;
                m.Destroy();
            }
        }
        foreach (DecoObject d in decos)
        {
            if (d != null)
            {
                d.transform.parent = null;
                d.Destroy();
            }
        }
        foreach (ShipObject part in parts)
        {
            ShipObjectPool.Instance.Dealloc(part);
        }
        EnvironmentManager.RemoveShipMatrial(this);
        characters.Clear();
        mapObjects.Clear();
        decos.Clear();
        parts.Clear();
        mastYardCounts.Clear();
        naviStage.Clear();
        shipLength = 0f;
    }
    #endregion

    #region queries
    public void SetPos(Vector3 pos)
    {
        transform.position = pos;
    }

    public Vector2 GetPos()
    {
        return transform.position;
    }

    public float GetShipLength()
    {
        return shipLength;
    }

    public int GetBaseShipTable()
    {
        return baseShipTable;
    }

    /// <summary>
    /// The ship's crew still alive.
    /// </summary>
    public List<Character> GetCharactersInShip()
    {
        characters.RemoveAll(c => c == null || !c.IsLive || !c.gameObject.activeSelf);
        return new List<Character>(characters);
    }

    public List<Character> GetCharacterInShip()
    {
        return GetCharactersInShip();
    }

    public List<MapObject> GetObjectInShip()
    {
        mapObjects.RemoveAll(m => m == null || !m.IsLive || !m.gameObject.activeSelf);
        return new List<MapObject>(mapObjects);
    }

    public int GetMastYardCount(int tableId)
    {
        int count;
        mastYardCounts.TryGetValue(tableId, out count);
        return count;
    }

    /// <summary>
    /// Places on the ship's floors where something can land: the middle of each walkable floor
    /// outside the cabins, in world space.
    /// </summary>
    public List<Vector2> SmartSpaceShipPos()
    {
        List<Vector2> list = new List<Vector2>();
        foreach (NaviSector sector in naviStage.GetNaviSectors())
        {
            if (sector.GetMoveType() == Enums.Navi.MoveType.SIDE && !sector.IsWall() && !sector.IsCabin())
            {
                list.Add(sector.GetCenterWorldPos());
            }
        }
        return list;
    }

    /// <summary>
    /// False when the crew or the traps are more than the ship's table allows.
    /// </summary>
    public bool CheckValidateShip()
    {
        Metadata.Ship meta = TableDataManager.GetMetadata<Metadata.Ship>(baseShipTable);
        if (meta == null)
        {
            return true;
        }
        return GetCharactersInShip().Count <= meta.PiratesLimit && GetObjectInShip().Count <= meta.TrapLimit;
    }

    /// <summary>
    /// Nothing on the ship answers a touch (the port shows it only).
    /// </summary>
    public void DisableAllColliders()
    {
        foreach (Character c in characters)
        {
            if (c != null && c.AddedCollider != null)
                c.AddedCollider.enabled = false;
        }
        foreach (MapObject m in mapObjects)
        {
            if (m != null && m.AddedCollider != null)
                m.AddedCollider.enabled = false;
        }
    }

    /// <summary>
    /// Makes the pirate of that uid the captain (the only one, when only is set).
    /// </summary>
    public void ChangeCaptain(int uid, bool only)
    {
        if (shipData == null)
        {
            return;
        }
        if (only || shipData.CaptainUID == 0)
        {
            shipData.CaptainUID = uid;
        }
        foreach (Character c in GetCharactersInShip())
        {
            c.guage.SetCaptain(c.GetUID() == shipData.CaptainUID);
        }
    }

    /// <summary>
    /// The current layout with the crew where they stand now, and its traps, decorations, masts
    /// and theme, in server form.
    /// </summary>
    public Schema.Data.Preset SaveShipNetwork()
    {
        SerialData.Ship ship = new SerialData.Ship();
        FillLists(ship);
        ship.Id = baseShipTable;
        ship.Theme = shipData == null ? 0 : shipData.Theme;
        ship.CaptainUID = shipData == null ? 0 : shipData.CaptainUID;
        float dir = isMine ? 1f : -1f;
        foreach (Character c in GetCharactersInShip())
        {
            Vector3 local = naviStage.transform.InverseTransformPoint(c.transform.position);
            ship.Characters.Add(new SerialData.Ship.ShipChracter { tableID = c.metadata.Id, lv = c.Level, uid = c.GetUID(), posx = local.x * dir, posy = local.y });
        }
        if (shipData != null)
        {
            ship.MapObjs.AddRange(shipData.MapObjs);
            ship.DecoObjs.AddRange(shipData.DecoObjs);
            ship.Masts.AddRange(shipData.Masts);
        }
        Schema.Data.Preset preset = ConvertShipSerialDataToServer(ship);
        foreach (Character c in GetCharactersInShip())
        {
            if (c.schemaData != null && !preset.AllCharacters.Exists(a => a.UID == c.schemaData.UID))
                preset.AllCharacters.Add(c.schemaData);
        }
        return preset;
    }

    /// <summary>
    /// Rebuilds the ship on another base ship with the same crew and objects.
    /// </summary>
    public void ChangeBaseShip(int shipTable)
    {
        SerialData.Ship data = shipData;
        if (data == null)
        {
            data = new SerialData.Ship();
            FillLists(data);
        }
        data.Id = shipTable;
        CreateShip(data, isMine);
        if (NaviManager.Instance != null)
        {
            NaviManager.Instance.BuildQuadTree();
        }
    }
    #endregion
}
