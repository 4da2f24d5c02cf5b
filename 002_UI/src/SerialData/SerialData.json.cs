/*
 * Describes a ship layout as serializable data: characters, map objects and decorations placed on
 * the ship itself, on floors, and on yards hung from masts. The SerialData base offers a
 * GetMetaList hook that adds nothing, and Ship overrides it to append table metadata for every
 * placed item into one ArrayList. Further walkers gather the characters, their uids and the
 * decoration table ids. Each walker visits top-level items first, then each floor, then each
 * mast's yards, in list order. Decoration lists may be null and are skipped; character, map
 * object, floor, mast and yard lists are iterated unchecked, so they must be non-null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static Enums.Ingame;

namespace SerialData
{
    [System.Serializable]
    public class SerialData
    {
        public SerialData()
        {
            
        }

        /// <summary>
        /// Takes the list by ref so an override can swap a null list for a new one that the caller
        /// then receives.
        /// </summary>
        public virtual void GetMetaList(ref ArrayList metaList)
        {

        }
    }

    [System.Serializable]
    public class Ship : SerialData
    {

        [SerializeField]
        public int Id;
        [SerializeField]
        public int Theme;
        [SerializeField]
        public MapType mapType;

        [SerializeField]
        public  List<ShipChracter> Characters;
        [SerializeField]
        public  List<ShipMapObj> MapObjs;
        [SerializeField]
        public List<ShipDeco> DecoObjs;

        [SerializeField]
        public  List<ShipFloor> Floors;
        [SerializeField]
        public  List<ShipMast> Masts;
        [SerializeField]
        public  List<ShipYard> SkyYards;

        [SerializeField]
        public int CaptainUID;

        /// <summary>
        /// tableID selects the Card metadata row, while uid is what GetCharacterUidList collects.
        /// </summary>
        [System.Serializable]
        public class ShipChracter
        {
            [SerializeField]
             public int tableID;
            [SerializeField]
             public int lv;
            [SerializeField]
             public  float posx;
            [SerializeField]
             public float posy;
		
            [SerializeField]
             public int uid;
        }
        [System.Serializable]
        public class ShipMapObj
        {
            [SerializeField]
             public int tableID;
            [SerializeField]
             public  float posx;
            [SerializeField]
             public float posy;
            [SerializeField]
             public  int num;
            [SerializeField]
             public float rot;
            [SerializeField]
             public  bool reverse;
            [SerializeField]
             public int lv;
        }
        [System.Serializable]
        public class ShipDeco
        {
            [SerializeField]
            public int tableID;
            [SerializeField]
            public float posx;
            [SerializeField]
            public float posy;
        }
        [System.Serializable]
        public class ShipFloor
        {
            [SerializeField]
             public List<ShipChracter> Characters;
            [SerializeField]
             public List<ShipMapObj> MapObjs;
            [SerializeField]
            public  List<ShipDeco> DecoObjs;
        
        }
        [System.Serializable]
        public class ShipMast
        {
            [SerializeField]
             public int talbeID;
            [SerializeField]
             public  float posx;
            [SerializeField]
             public float posy;
            [SerializeField]
             public  List<ShipYard> Yards;
        }

        [System.Serializable]
        public class ShipYard
        {
            [SerializeField]
             public int yardTableID;
            [SerializeField]
             public  float posx;
            [SerializeField]
             public float posy;
            [SerializeField]
             public  List<ShipChracter> Characters;
            [SerializeField]
             public List<ShipMapObj> MapObjs;
            [SerializeField]
             public  List<ShipDeco> DecoObjs;
        }
        void GetCharacterSchemaList(List<ShipChracter> chraters, ref ArrayList arrayList)
        {
            foreach (ShipChracter chter in chraters) 
            {
                arrayList.Add(chter.tableID);
            }
        }
        /// <summary>
        /// Builds a new flat list holding the same character objects in walk order. Edits to an
        /// entry show in the ship, but adding to or removing from the list does not.
        /// </summary>
        public List<ShipChracter> GetShipChracterList()
        {
            List<ShipChracter> chraters = new List<ShipChracter>();
            foreach (ShipChracter chter in Characters)
            {
                chraters.Add(chter);
            }
            foreach (ShipFloor floor in Floors)
            {
                foreach (ShipChracter chter in floor.Characters)
                {
                    chraters.Add(chter);
                }
            }
            foreach (ShipMast mast in Masts)
            {
                foreach (ShipYard yard in mast.Yards)
                {
                    foreach (ShipChracter chter in yard.Characters)
                    {
                        chraters.Add(chter);
                    }
                }
            }
            return chraters;
        }
        /// <summary>
        /// Adds one Card lookup per character, so two characters with tableID 5 add the row for id
        /// 5 twice.
        /// </summary>
        void GetCharacterMetaList(List<ShipChracter> chraters, ref ArrayList arrayList)
        {
            foreach (ShipChracter chter in chraters)
            {
                arrayList.Add(TableDataManager.GetMetadata<Metadata.Card>(chter.tableID));
            }
        }
        /// <summary>
        /// Adds one MapObject lookup per placed object, duplicates included.
        /// </summary>
        void GetMapObjsMetaList(List<ShipMapObj> mapObjs, ref ArrayList arrayList)
        {
            foreach (ShipMapObj mapObj in mapObjs)
            {
                arrayList.Add(TableDataManager.GetMetadata<Metadata.MapObject>(mapObj.tableID));
            }
        }
        /// <summary>
        /// A null list adds nothing, so a level without decorations adds no entries.
        /// </summary>
        void GetDecosMetaList(List<ShipDeco> decos, ref ArrayList arrayList)
        {
            if (decos == null)
                return;

            foreach (ShipDeco deco in decos)
            {
                arrayList.Add(TableDataManager.GetMetadata<Metadata.ShipDeco>(deco.tableID));
            }
        }
        /// <summary>
        /// Within each level (the ship, then each floor, then each yard), characters come first,
        /// then map objects, then decorations. A ship with 2 characters and 1 map object, plus a
        /// floor with 1 character, gives Card, Card, MapObject, Card. An existing list is appended
        /// to, not cleared.
        /// </summary>
        public override void GetMetaList(ref ArrayList metaList)
        {
            if (metaList == null)
                metaList = new ArrayList();

            GetCharacterMetaList(Characters, ref metaList);
            GetMapObjsMetaList(MapObjs, ref metaList);
            GetDecosMetaList(DecoObjs, ref metaList);

            foreach (ShipFloor floor in Floors)
            {
                GetCharacterMetaList(floor.Characters, ref metaList);
                GetMapObjsMetaList(floor.MapObjs, ref metaList);
                GetDecosMetaList(floor.DecoObjs, ref metaList);
            }

            foreach (ShipMast mast in Masts)
            {
                foreach (ShipYard yard in mast.Yards)
                {
                    GetCharacterMetaList(yard.Characters, ref metaList);
                    GetMapObjsMetaList(yard.MapObjs, ref metaList);
                    GetDecosMetaList(yard.DecoObjs, ref metaList);
                }
            }
        }
        
        /// <summary>
        /// Collects uid rather than tableID, one entry per character.
        /// </summary>
        void GetCharacterDataList(List<ShipChracter> chraters, ref ArrayList arrayList)
        {
            foreach (ShipChracter chter in chraters)
            {
                arrayList.Add(chter.uid);
            }
        }
        /// <summary>
        /// Walks in the same order as GetShipChracterList. Starting from an empty list, entry i is
        /// therefore the uid of that list's character i.
        /// </summary>
        public void GetCharacterUidList(ref ArrayList uidList)
        {
            if (uidList == null)
                uidList = new ArrayList();

            GetCharacterDataList(Characters, ref uidList);
          
            foreach (ShipFloor floor in Floors)
            {
                GetCharacterDataList(floor.Characters, ref uidList);
            }

            foreach (ShipMast mast in Masts)
            {
                foreach (ShipYard yard in mast.Yards)
                {
                    GetCharacterDataList(yard.Characters, ref uidList);
                }
            }
        }

        void GetDecoDataList(List<ShipDeco> decos, ref ArrayList arrayList)
        {
            if (decos == null)
                return;

            foreach (ShipDeco deco in decos)
            {
                arrayList.Add(deco.tableID);
            }
        }

        /// <summary>
        /// Appends decoration table ids for the ship, then each floor, then each yard; null
        /// decoration lists contribute nothing.
        /// </summary>
        public void GetDecoIdList(ref ArrayList idList)
        {
            if (idList == null)
                idList = new ArrayList();

            GetDecoDataList(DecoObjs, ref idList);

            foreach (ShipFloor floor in Floors)
            {
                GetDecoDataList(floor.DecoObjs, ref idList);
            }

            foreach (ShipMast mast in Masts)
            {
                foreach (ShipYard yard in mast.Yards)
                {
                    GetDecoDataList(yard.DecoObjs, ref idList);
                }
            }
        }
    }
}
