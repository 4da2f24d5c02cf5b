/*
 * Editor tool that reads a ship layout from a binary map TextAsset and saves it as SerialData.Ship
 * under Resources/Data/Map/Sc. LoadShipMapTemp reads the header, then calls the section readers in
 * file order. They all advance one shared BinaryReader, so their call order must match the file.
 * The format version read first is kept in maptoolVersion and decides which map-object fields
 * exist.
 */
using UnityEngine;

public class _DebugShipDataConversion : MonoBehaviour {

    public bool active;
    public string ShipFileName;            
    private int maptoolVersion;

    void Update()
    {
        if (active)
        {
            SerialData.Ship NewShipData = LoadShipMapTemp(ShipFileName);
            // Output goes to Assets/Resources/Data/Map/Sc/<ShipFileName>.txt; for example,
            // ShipFileName Deck1 writes Data/Map/Sc/Deck1.txt.
            string path = Application.dataPath + "/Resources/Data/Map/Sc/"+ ShipFileName + ".txt";
            Util.BinaryFile.Save(path, NewShipData);
        }
        active = false;
    }

    /// <summary>
    /// The layout is int32 version, int32 ship ID, then a character list, a map-object list, floors
    /// and masts. Returns null if the asset is missing.
    /// </summary>
    public SerialData.Ship LoadShipMapTemp(string name)
    {
        SerialData.Ship ship = new SerialData.Ship();

        // The resource path has no extension; the asset lives at Resources/Data/Map/<name>.
        TextAsset textAsset = Resources.Load<TextAsset>("Data/Map/" + name);
        if (textAsset == null)
        {
            Debug.LogError("Data/Map/" + name + "File Not Found");
            return null;
        }

        System.IO.MemoryStream memStream = new System.IO.MemoryStream(textAsset.bytes);
        System.IO.BinaryReader reader = new System.IO.BinaryReader(memStream);

        //取得maptool版本
        maptoolVersion = reader.ReadInt32();
        //取得Ship ID
        int id = reader.ReadInt32();
        if (id == 0) 
        {
            id = 2000;
        }
        ship.Id = id;
        ship.Characters = LoadCharacterTemp(ref reader);
        // The map-object reader depends on maptoolVersion, so it must run after the version is
        // read above.
        ship.MapObjs = LoadMapObjTemp(ref reader);
        LoadFloorTemp(ship, ref reader);
        LoadMastTemp(ship, ref reader);

        reader.Close();
        return ship;
    }

    /// <summary>
    /// Reads an int32 count, then for each character an int32 table ID, level, x and y. Positions
    /// are stored in hundredths, so x 1250 becomes 12.5.
    /// </summary>
    private System.Collections.Generic.List<SerialData.Ship.ShipChracter> LoadCharacterTemp(ref System.IO.BinaryReader reader)
    {
        int cnt = reader.ReadInt32();
        System.Collections.Generic.List<SerialData.Ship.ShipChracter> shipCharacterTemp = new System.Collections.Generic.List<SerialData.Ship.ShipChracter>();

        for (int idx = 0; idx < cnt; idx++)
        {
            int tabID = reader.ReadInt32();
            int lv = reader.ReadInt32();
            Vector2 position = new Vector2();
            int x = reader.ReadInt32();
            int y = reader.ReadInt32();
            position.x = x * 0.01f;
            position.y = y * 0.01f;

            SerialData.Ship.ShipChracter tempChar = new SerialData.Ship.ShipChracter();
            tempChar.tableID = tabID;
            tempChar.lv = lv;
            tempChar.posx = position.x;
            tempChar.posy = position.y;
            shipCharacterTemp.Add(tempChar);
        }

        return shipCharacterTemp;
    }

    /// <summary>
    /// Version 0 files have no map-object sections, so nothing is read and an empty list is
    /// returned. Version 1 stores table ID, x and y. Version 2 and later add an int32 num;
    /// otherwise num is 0.
    /// </summary>
    private System.Collections.Generic.List<SerialData.Ship.ShipMapObj> LoadMapObjTemp(ref System.IO.BinaryReader reader)
    {
        System.Collections.Generic.List<SerialData.Ship.ShipMapObj> shipMapObjTemp = new System.Collections.Generic.List<SerialData.Ship.ShipMapObj>();
        if (maptoolVersion < 1) return shipMapObjTemp;

        int cnt = reader.ReadInt32();
        for (int idx = 0; idx < cnt; idx++)
        {
            int tabID = reader.ReadInt32();
            Vector2 position = new Vector2();
            int x = reader.ReadInt32();
            int y = reader.ReadInt32();
            position.x = x * 0.01f;
            position.y = y * 0.01f;

            int num = 0;

            if (maptoolVersion >= 2)
            {
                num = reader.ReadInt32();
            }
            
            SerialData.Ship.ShipMapObj tempMapObj = new SerialData.Ship.ShipMapObj();
            tempMapObj.tableID = tabID;
            tempMapObj.posx = position.x;
            tempMapObj.posy = position.y;
            tempMapObj.num = num;          
            shipMapObjTemp.Add(tempMapObj);
        }
        return shipMapObjTemp;
    }

    private void LoadFloorTemp(SerialData.Ship ship, ref System.IO.BinaryReader reader)
    {
        // Each floor holds its own character list followed by its map-object list, in the same
        // formats as the ship-level ones.
        int cnt = reader.ReadInt32();
        ship.Floors = new System.Collections.Generic.List<SerialData.Ship.ShipFloor>();

        for (int idx = 0; idx < cnt; idx++)
        {
            SerialData.Ship.ShipFloor tempFloor = new SerialData.Ship.ShipFloor();

            tempFloor.Characters = LoadCharacterTemp(ref reader);
            tempFloor.MapObjs = LoadMapObjTemp(ref reader);

            ship.Floors.Add(tempFloor);

        }
    }

    private void LoadMastTemp(SerialData.Ship ship, ref System.IO.BinaryReader reader)
    {
        // Each mast is an int32 table ID and x and y in hundredths, then its yard list, which is
        // read before the next mast starts.
        int aryLen = reader.ReadInt32();

        ship.Masts = new System.Collections.Generic.List<SerialData.Ship.ShipMast>();

        for (int i = 0; i < aryLen; i++)
        {
            // 基本屬性
            int talbleID = reader.ReadInt32();
            Vector2 pos = new Vector2();
            int x = reader.ReadInt32();
            int y = reader.ReadInt32();
            pos.x = x * 0.01f;
            pos.y = y * 0.01f;
            SerialData.Ship.ShipMast temp = new SerialData.Ship.ShipMast();
            temp.talbeID = talbleID;
            temp.posx = pos.x;
            temp.posy = pos.y;
            temp.Yards = LoadYardTemp(ref reader);
            ship.Masts.Add(temp);
        }
    }

    private System.Collections.Generic.List<SerialData.Ship.ShipYard> LoadYardTemp(ref System.IO.BinaryReader reader)
    {
        // Each yard is an int32 table ID, x and y, then its own character and map-object lists, so
        // two list sections nest inside each yard within each mast.
        int cnt = reader.ReadInt32();
        System.Collections.Generic.List<SerialData.Ship.ShipYard> shipYardTemp = new System.Collections.Generic.List<SerialData.Ship.ShipYard>();

        for (int idx = 0; idx < cnt; idx++)
        {
            // 基本屬性                    
            int markTableID = reader.ReadInt32();

            Vector2 posTemp = new Vector2();
            int x = reader.ReadInt32();
            int y = reader.ReadInt32();
            posTemp.x = x * 0.01f;
            posTemp.y = y * 0.01f;
            SerialData.Ship.ShipYard temp = new SerialData.Ship.ShipYard();
            temp.yardTableID = markTableID;
            temp.posx = posTemp.x;
            temp.posy = posTemp.y;

            temp.Characters = LoadCharacterTemp(ref reader);
            temp.MapObjs = LoadMapObjTemp(ref reader);


            shipYardTemp.Add(temp);
        }

        return shipYardTemp;
    }
}
