/*
 * Drives the plunder map scene. OnSceneStart shows the resource, plunder and control panels,
 * frames the camera and requests personal info. OnPersnalInfo then sets the state from Treasure.
 * Zero means Treasure plus an immediate OnSearch, which scatters ships for the user's level over
 * the current sector's ship positions. A nonzero value means GoingHome, where searching first asks
 * the user to confirm a gold cost and then sends a Search request. The second CreateShip overload
 * builds ships from Search.Info entries.
 */
using System;
using System.Collections.Generic;
using Enums;
using Message.Module.Plunder;
using Metadata;
using static ResourceManagerNew;
using UI;
using UnityEngine;
using Util;
using Random = UnityEngine.Random;

namespace Scene
{
    public class PlunderScene : Base
    {
        public class Option : Base.Option
        {
            public bool ResourceLoaded = true;
        }

        public static PlunderScene Instance;

        public static Option SceneOption = new Option();

        [SerializeField] private WorldmapWave worldmapWave;
        [SerializeField] public GameObject tempShipPrefab;

        [SerializeField] private Enums.Plunder.State curState;
        [SerializeField] private Animator CloundAnimator;
        
        /// <summary>
        /// As a Rect this spans x from -30 to 470 and y from -8 to 2.
        /// </summary>
        [SerializeField]
        private Rect CamLimit = new Rect(-30, -8, 500, 10);

        [SerializeField] private WorldmapSector curSector;

        public List<WorldmapShip> listShip = new List<WorldmapShip>();

        /// <summary>
        /// Set once the cloud animation has played, so later searches do not replay it.
        /// </summary>
        private bool isCloudClosed = false;
        private int Treasure = 0;

        public PlunderScene()
        {
            Instance = this;
        }

        public WorldmapSector GetCurSector()
        {
            return curSector;
        }

        public override void OnSceneStart()
        {
            base.OnSceneStart();

            var profile = UIManager.Instance.Show<ResourcePanel>();
            profile.AddResourcePanel(ResourcePanel.ResourceType.Profile);
            profile.AddResourcePanel(ResourcePanel.ResourceType.Gold);
            profile.AddResourcePanel(ResourcePanel.ResourceType.PlunderRubbur);
            profile.Init(ResourcePanel.StateType.Locked);

            var plunder = UIManager.Instance.Show<PlunderPanel>();
            var controll = UIManager.Instance.Show<ControllPanel>();

            CameraManager.Instance.SetOrthoSize(11.0f);
            CameraManager.Instance.SetCameraLimit(CamLimit);
            CameraManager.Instance.SetDesirePos2(new Vector2(0f, 0f), 3.0f);
            CameraManager.Instance.SetPos(new Vector2(0f, 0f));

            // The request only asks for personal info, and OnPersnalInfo takes the same message
            // type to set curState.
            Message.Module.Plunder.PersnalInfo msg = new Message.Module.Plunder.PersnalInfo();
            Galrolio.Network.Write(msg, true);  
        }

        [AssetBundleLoader]
        public static void PlunderSceneResourceLoad(object obj)
        {
        }

        public void RemoveShips()
        {
            // The list is cleared after every ship has been told to fade out and drop its UI, so
            // the next search starts with no tracked ships.
            foreach (var ship in listShip)
            {
                ship.FadeOut();
                ship.DestroyUI();
            }
            listShip.Clear();
        }

        public void OnSearch()
        {
            // While the state is None, a search does nothing and leaves the current ships in
            // place.
            if (curState == Enums.Plunder.State.None)
            {
                return;
            }

            RemoveShips();

            if (curState == Enums.Plunder.State.Treasure)
            {
                if (isCloudClosed == false)
                {
                    CloundAnimator.Play("PlunderCloud");
                }

                isCloudClosed = true;

                var PlunderList = TableDataManager.GetMetadatas<Metadata.Plunder>();

                // Positions are copied so each can be removed once used, which keeps two ships off
                // the same spot without changing the sector's own list.
                List<GameObject> pos = new List<GameObject>();
                foreach (var p in curSector.listShipPos)
                {
                    pos.Add(p);
                }

                foreach (Metadata.Plunder data in PlunderList)
                {
                    // Only rows for the user's level spawn ships. With 3 positions and 5 matching
                    // rows, the first 3 rows in table order get ships and the other 2 are dropped.
                    if (data.UserLv == UserDataManager.Instance.UserLevel)
                    {
                        if (pos.Count <= 0)
                            break;

                        // Range with ints excludes the upper bound, so the index is always a valid
                        // slot.
                        int random = UnityEngine.Random.Range(0, pos.Count);

                        CreateShip(data, pos[random].transform.localPosition);
                        pos.Remove(pos[random]);
                    }
                }

            }
            else
            {
                // Any other state, such as GoingHome, needs a paid refresh: the popup shows the
                // cost from Config.Plunder.RefreshGold, and its first button runs CallbackSearch.
                UIPopup popup = UIManager.Instance.Create<UIPopup>(null);
                var data = popup.Init(UIPopup.PopupStyle.CommonOkCancel);

                data.SetText(0, TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 472)).GetSubstituteText(Config.Plunder.RefreshGold));
                data.AddButtonEvent(0, CallbackSearch, true);
            }
        }

        public void CallbackSearch()
        {
            if (isCloudClosed == false)
            {
                CloundAnimator.Play("PlunderCloud");
            }

            isCloudClosed = true;

            Message.Module.Plunder.Search msg = new Message.Module.Plunder.Search();
            Galrolio.Network.Write(msg, true);  
        }

        public void OnPersnalInfo(Message.Module.Plunder.PersnalInfo msg)
        {
            var plunder = UIManager.Instance.Get<PlunderPanel>();
            plunder.OnPersnalInfo(msg);

            Treasure = msg.Treasure;

            if (Treasure != 0)
            {
                // A nonzero Treasure sets GoingHome without searching, so no ships appear until
                // the user confirms a paid search.
                curState = Enums.Plunder.State.GoingHome;
            }
            else
            {
                // curState is set before OnSearch because OnSearch spawns ships only in the
                // Treasure state.
                curState = Enums.Plunder.State.Treasure;
                OnSearch();
            }
        }

        void OnDestroy()
        {
            if (worldmapWave != null)
            {
                Destroy(worldmapWave.gameObject);
            }
        }

        void Update()
        {
        }

        public void CreateShip(Metadata.Plunder p, Vector3 pos)
        {
            GameObject shipObj = GameObject.Instantiate(tempShipPrefab);
            // Parenting comes before setting localPosition, so pos is applied in this scene's
            // local space.
            shipObj.transform.parent = this.transform;
            shipObj.transform.localPosition = pos;

            var ship = shipObj.GetComponent<WorldmapShip>();
            ship.InitPlunderTreasure(p);
            listShip.Add(ship);
        }

        /// <summary>
        /// Same setup as the metadata overload, but the ship is initialised from a Search.Info
        /// entry.
        /// </summary>
        public void CreateShip(Message.Module.Plunder.Search.Info info, Vector3 pos)
        {
            GameObject shipObj = GameObject.Instantiate(tempShipPrefab);
            shipObj.transform.parent = this.transform;
            shipObj.transform.localPosition = pos;

            var ship = shipObj.GetComponent<WorldmapShip>();
            ship.InitPlunder(info);
            listShip.Add(ship);
        }
    }
}
