using System;
using System.Collections.Generic;
using UnityEngine;
using UI;

namespace Scene
{
    /// <summary>
    /// Ship editor: the player's ship stands still (nothing on it acts) while crew, traps,
    /// decorations, masts and yards are placed, picked and moved. A run from the client returns to
    /// PrevScene; the editor build starts here directly.
    /// </summary>
    public class MapToolScene : ShipScene<MapToolScene, MapToolScene.Option>
    {
        public enum ApllicationRunType
        {
            EditorMode,
            ClientMode,
        }

        public enum SceneStateType
        {
            Menu,
            CreateMode,
            EditMode,
        }

        public enum CreateType
        {
            Character,
            MapObject,
            MastYard,
            Deco,
        }

        public static ApllicationRunType RunType = ApllicationRunType.EditorMode;
        public static Type PrevScene = typeof(PortScene);

        [SerializeField]
        private ShipMap myShip;

        public SceneStateType SceneState = SceneStateType.Menu;
        public CreateType curCreateType = CreateType.Character;

        private MapToolPrepareObj prepareObj;
        // A decoration dropped with none left in stock, placed once the server sold it.
        private SerialData.Ship.ShipDeco boughtDeco;

        public class Option : Base.Option
        {
            public Enums.Ingame.FailType failType = Enums.Ingame.FailType.NotFail;
        }

        public override void OnSceneStart()
        {
            base.OnSceneStart();
            BuildShip();
            // The list panels switch the bar between the profile alone and profile, gold and gem.
            ResourcePanel resourcePanel = UIManager.Instance.Show<ResourcePanel>();
            resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
            resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gold);
            resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gem);
            resourcePanel.Init(ResourcePanel.StateType.Closed);
            UIManager.Instance.Show<ControllPanel>();
            UIManager.Instance.Show<MaptoolMainPanel>();
            if (UserDataManager.Instance.TutorialStep == 2)
                UserDataManager.Instance.RunTutorial(GetType().Name);
        }

        /// <summary>
        /// Leaving saves the ship as edited into the selected preset, which becomes the deployed
        /// one, on the client and on the server; it ends the tutorial's map-tool part.
        /// </summary>
        public override void PreSceneExit(Type nextScene, Base.Option nextSceneOption)
        {
            OffPickObj();
            int slot = UserDataManager.Instance.SelectedPresetSlot;
            Schema.Data.Preset edited = myShip.SaveShipNetwork();
            edited.Slot = slot;
            UserDataManager.Instance.SetPreset(slot, edited);
            UserDataManager.Instance.SeletPreset(slot);
            Galrolio.Network.Write(new Message.Module.Port.SaveShip { Preset = edited });
            Galrolio.Network.Write(new Message.Module.Port.SelectPreset { Slot = slot });
            Override.Achievements.EquipedMapObjectCnt.Instance.SetRecord(0, myShip.GetObjectInShip().Count);
            UserDataManager.Instance.NextTutorialStep(2);
            myShip.Terminate();
            MapObjectManager.Instance.TerminateAllMapObject();
            CharacterManager.Instance.TerminateAllCharacter();
        }

        /// <summary>
        /// Escape leaves for the scene the map tool was opened from.
        /// </summary>
        public override void TouchEscape()
        {
            if (RunType == ApllicationRunType.ClientMode && PrevScene != null)
            {
                SceneManager.Instance.LoadScene(PrevScene, null);
            }
        }

        public ShipMap GetMyShip()
        {
            return myShip;
        }

        public MapToolPrepareObj GetPrepareObj()
        {
            return prepareObj;
        }

        // The current preset's ship, frozen for editing, its captain marked, the camera on it; the trap
        // count shows it.
        private void BuildShip()
        {
            OffPickObj();
            myShip.CreateShip(UserDataManager.Instance.ShipDeploySerialData, true);
            if (UserDataManager.Instance.CurrentShipMatchDatas != null && myShip.CharacterCannon != null)
            {
                myShip.CharacterCannon.Init(UserDataManager.Instance.CurrentShipMatchDatas.Data);
            }
            foreach (Character c in myShip.GetCharactersInShip())
            {
                c.isMaptool = true;
            }
            foreach (MapObject m in myShip.GetObjectInShip())
            {
                m.isMaptool = true;
            }
            myShip.ChangeCaptain(0, false);
            NaviManager.Instance.BuildQuadTree();
            CameraManager.Instance.SetPos(myShip.GetPos());
            CameraManager.Instance.SetOrthoSize(10f);
            UIManager.Instance.RefreshUI<MapToolMapObjectCountInfo>();
        }

        /// <summary>
        /// Rebuilds the ship from the selected preset.
        /// </summary>
        public void PresetChange()
        {
            UserDataManager.Instance.OnRefreshShipDeployData();
            BuildShip();
            UIManager.Instance.Hide<MiniWaitPanel>();
        }

        /// <summary>
        /// Puts the mast theme on the ship being edited.
        /// </summary>
        public void ApplyTheme(int theme)
        {
            SerialData.Ship layout = UserDataManager.Instance.ShipDeploySerialData;
            if (layout == null)
            {
                return;
            }
            layout.Theme = theme;
            BuildShip();
        }

        /// <summary>
        /// Boards the strongest pirates not aboard until the ship's crew limit.
        /// </summary>
        public void AutoBoarding()
        {
            SerialData.Ship layout = UserDataManager.Instance.ShipDeploySerialData;
            Metadata.Ship meta = TableDataManager.GetMetadata<Metadata.Ship>(myShip.GetBaseShipTable());
            if (layout == null || meta == null)
            {
                return;
            }
            List<Data.Card> cards = new List<Data.Card>();
            foreach (var pair in UserDataManager.Instance.CharacterDatas)
            {
                if (!UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(pair.Key))
                {
                    cards.Add(pair.Value.Data);
                }
            }
            cards.Sort((a, b) => (b.GetDisplayAttack() + b.GetDisplayHP()).CompareTo(a.GetDisplayAttack() + a.GetDisplayHP()));

            int free = meta.PiratesLimit - layout.GetShipChracterList().Count;
            for (int i = 0; i < cards.Count && i < free; i++)
            {
                layout.Characters.Add(new SerialData.Ship.ShipChracter { tableID = cards[i].metadata.Id, lv = cards[i].Level, uid = cards[i].schemadata.UID });
            }
            BuildShip();
            UserDataManager.Instance.OnRefreshBordingCharacters();
        }

        /// <summary>
        /// Puts a new object of the kind on the ship and picks it.
        /// </summary>
        public void PrepareObject(int tableId, MapToolPrepareObj.MapToolObj type, int index)
        {
            OffPickObj();
            ObjInterface target = null;
            switch (type)
            {
                case MapToolPrepareObj.MapToolObj.Character:
                    // index is the pirate's uid
                    SchemaDataMatch<Schema.Data.Character, Data.Card> owned = UserDataManager.Instance.GetCharacterData(index);
                    Character pirate = owned == null ? null : CharacterManager.Instance.AddCharacter(owned.Data);
                    if (pirate != null)
                    {
                        pirate.isMaptool = true;
                    }
                    target = pirate;
                    break;
                case MapToolPrepareObj.MapToolObj.Deco:
                    target = DecoManager.AddDeco(tableId);
                    break;
                case MapToolPrepareObj.MapToolObj.MapObject:
                    MapObject m = MapObjectManager.AddMapObject(tableId);
                    if (m != null)
                    {
                        m.isMaptool = true;
                    }
                    target = m;
                    break;
            }

            GameObject holder = new GameObject("PrepareObj");
            holder.transform.SetParent(myShip.naviStage.transform, false);
            prepareObj = holder.AddComponent<MapToolPrepareObj>();
            prepareObj.Init(type, tableId, index, target);
            if (target != null)
            {
                target.transform.SetParent(holder.transform, false);
            }
            SceneState = SceneStateType.EditMode;
            UIManager.Instance.Show<MapToolEditPanel>();
            UIManager.Instance.Show<UIObjectMove>();
        }

        /// <summary>
        /// The picked object to the middle of the view, on the ship's deck height.
        /// </summary>
        public void PrepareObjectCenterPos()
        {
            if (prepareObj == null)
            {
                return;
            }
            Vector3 cam = CameraManager.Instance.GetPos();
            prepareObj.transform.position = new Vector3(cam.x, myShip.GetPos().y + 1f, prepareObj.transform.position.z);
        }

        /// <summary>
        /// The picked object under the finger.
        /// </summary>
        public void PrepareObjectMousePos()
        {
            if (prepareObj == null)
            {
                return;
            }
            Vector3 pos = CameraManager.GetMainCamera().ScreenToWorldPoint(Input.mousePosition);
            prepareObj.transform.position = new Vector3(pos.x, pos.y, prepareObj.transform.position.z);
        }

        /// <summary>
        /// Shows the card of the picked pirate.
        /// </summary>
        public void Information()
        {
            if (prepareObj == null)
            {
                return;
            }
            Character c = prepareObj.Target as Character;
            if (c != null)
            {
                UIManager.Instance.Show<SimpleCardInfoPanel>().Init(c.Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
            }
        }

        /// <summary>
        /// In edit mode a tap picks the pirate under it (the nearest within a unit), shown with its info and
        /// the move handle; with the crew list open it takes that pirate off the ship.
        /// </summary>
        void Update()
        {
            bool crewList = SceneState == SceneStateType.CreateMode && curCreateType == CreateType.Character;
            if ((SceneState != SceneStateType.EditMode && !crewList) || !Input.GetMouseButtonDown(0) || CameraManager.Instance == null)
            {
                return;
            }
            Vector2 pos = CameraManager.GetMainCamera().ScreenToWorldPoint(Input.mousePosition);
            Character c = null;
            foreach (Character near in myShip.GetCharactersInShip())
            {
                if ((near.GetWorldPos() - pos).sqrMagnitude < 1f && (c == null || (near.GetWorldPos() - pos).sqrMagnitude < (c.GetWorldPos() - pos).sqrMagnitude))
                {
                    c = near;
                }
            }
            if (c == null)
            {
                return;
            }
            if (crewList)
            {
                TakeOff(c.GetUID());
                return;
            }
            int uid = c.GetUID();
            OffPickObj();
            // a drop rebuilds the ship: the pirate as it stands now
            c = myShip.GetCharactersInShip().Find(near => near.GetUID() == uid);
            GameObject holder = new GameObject("PickObj");
            holder.transform.SetParent(myShip.naviStage.transform, false);
            prepareObj = holder.AddComponent<MapToolPrepareObj>();
            prepareObj.Init(MapToolPrepareObj.MapToolObj.Character, c.metadata.Id, c.GetUID(), c);
            UIManager.Instance.Show<UIObjectMove>();
            UIManager.Instance.Show<UIObjectInfo>();
        }

        /// <summary>
        /// Drops the pick (and its move handle); an object placed by the pick stays where it is on the ship.
        /// </summary>
        public void OffPickObj()
        {
            if (prepareObj == null)
            {
                return;
            }
            UIManager.Instance.Hide<UIObjectMove>();
            UIManager.Instance.Hide<UIObjectInfo>();
            bool held = prepareObj.Target != null && prepareObj.Target.transform.parent == prepareObj.transform;
            if (held)
            {
                prepareObj.Target.transform.SetParent(myShip.naviStage.transform, true);
            }
            MapToolPrepareObj dropped = prepareObj;
            prepareObj = null;
            Destroy(dropped.gameObject);
            if (dropped.ObjType == MapToolPrepareObj.MapToolObj.Mast || dropped.ObjType == MapToolPrepareObj.MapToolObj.Yard)
            {
                AddMastYard(dropped.ObjType, dropped.TableId, dropped.transform.localPosition);
            }
            else if (dropped.ObjType == MapToolPrepareObj.MapToolObj.MapObject || dropped.ObjType == MapToolPrepareObj.MapToolObj.Deco)
            {
                AddObject(dropped);
            }
            else if (held)
            {
                AddPirate(dropped);
            }
        }

        // A pirate put on from the crew list joins the crew where it was dropped, on the deck;
        // the ship is then rebuilt with it.
        private void AddPirate(MapToolPrepareObj dropped)
        {
            SerialData.Ship layout = UserDataManager.Instance.ShipDeploySerialData;
            Character pirate = dropped.Target as Character;
            Vector3 local = myShip.naviStage.transform.InverseTransformPoint(pirate.transform.position);
            pirate.transform.parent = null;
            pirate.Destroy();
            if (layout == null)
            {
                return;
            }
            layout.Characters.Add(new SerialData.Ship.ShipChracter { tableID = dropped.TableId, lv = pirate.Level, uid = dropped.GetUID(), posx = local.x, posy = 0.5f });
            BuildShip();
            UserDataManager.Instance.OnRefreshBordingCharacters();
        }

        // The pirate of that uid leaves the crew and its slot shows again in the crew list.
        private void TakeOff(int uid)
        {
            SerialData.Ship layout = UserDataManager.Instance.ShipDeploySerialData;
            layout.Characters.RemoveAll(member => member.uid == uid);
            BuildShip();
            UserDataManager.Instance.OnRefreshBordingCharacters();
            MapToolCharacterListPanel list;
            if (UIManager.Instance.TryGetPanel<MapToolCharacterListPanel>(out list))
            {
                list.Active(uid);
                list.RefreshBordingCount();
            }
        }

        // A dropped trap or decoration joins the layout where it stands; the ship is then rebuilt
        // with it.
        private void AddObject(MapToolPrepareObj dropped)
        {
            SerialData.Ship layout = UserDataManager.Instance.ShipDeploySerialData;
            if (layout == null || dropped.Target == null)
            {
                return;
            }
            Vector3 local = myShip.naviStage.transform.InverseTransformPoint(dropped.Target.transform.position);
            Destroy(dropped.Target.gameObject);
            if (dropped.ObjType == MapToolPrepareObj.MapToolObj.MapObject)
            {
                layout.MapObjs.Add(new SerialData.Ship.ShipMapObj { tableID = dropped.TableId, posx = local.x, posy = local.y, num = dropped.GetUID(), lv = UserDataManager.Instance.GetTrapLv(dropped.TableId) });
            }
            else if (UserDataManager.Instance.GetDecoCount(dropped.TableId) - UserDataManager.Instance.GetBoardingDecoCount(dropped.TableId) <= 0)
            {
                boughtDeco = new SerialData.Ship.ShipDeco { tableID = dropped.TableId, posx = local.x, posy = local.y };
                Galrolio.Network.Write(new Message.Module.Shop.BuyDecoration { Id = dropped.TableId });
            }
            else
            {
                layout.DecoObjs.Add(new SerialData.Ship.ShipDeco { tableID = dropped.TableId, posx = local.x, posy = local.y });
                UserDataManager.Instance.IncBoardingDecoCount(dropped.TableId);
            }
            BuildShip();
        }

        /// <summary>
        /// The decoration bought as it was dropped joins the layout where it was dropped.
        /// </summary>
        public void PlaceBoughtDeco()
        {
            if (boughtDeco == null)
            {
                return;
            }
            UserDataManager.Instance.ShipDeploySerialData.DecoObjs.Add(boughtDeco);
            UserDataManager.Instance.IncBoardingDecoCount(boughtDeco.tableID);
            boughtDeco = null;
            BuildShip();
        }

        // A dropped mast stands where it was dropped; a yard goes on the nearest mast. The ship is
        // then rebuilt with it.
        private void AddMastYard(MapToolPrepareObj.MapToolObj type, int tableId, Vector2 local)
        {
            SerialData.Ship layout = UserDataManager.Instance.ShipDeploySerialData;
            if (layout == null || layout.Masts == null)
            {
                return;
            }
            if (type == MapToolPrepareObj.MapToolObj.Mast)
            {
                layout.Masts.Add(new SerialData.Ship.ShipMast { talbeID = tableId, posx = local.x, posy = 0f, Yards = new List<SerialData.Ship.ShipYard>() });
            }
            else
            {
                SerialData.Ship.ShipMast nearest = null;
                foreach (SerialData.Ship.ShipMast mast in layout.Masts)
                {
                    if (nearest == null || Mathf.Abs(mast.posx - local.x) < Mathf.Abs(nearest.posx - local.x))
                        nearest = mast;
                }
                if (nearest == null)
                {
                    return;
                }
                nearest.Yards.Add(new SerialData.Ship.ShipYard
                {
                    yardTableID = tableId, posx = nearest.posx, posy = Mathf.Max(1f, local.y),
                    Characters = new List<SerialData.Ship.ShipChracter>(), MapObjs = new List<SerialData.Ship.ShipMapObj>(), DecoObjs = new List<SerialData.Ship.ShipDeco>(),
                });
            }
            BuildShip();
        }
    }
}
