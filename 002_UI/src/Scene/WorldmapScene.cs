using System;
using System.Collections.Generic;
using UnityEngine;
using UI;

namespace Scene
{
    /// <summary>
    /// World map: one page per WorldMap row (numbered by Num, a page width apart), each a sector
    /// that asks the server for its enemy and rival ships. Pages above the player's level stay
    /// empty. It opens on the region the player last came to (the first page at first). The
    /// camera is dragged from page to page; a tap on a ship starts its battle.
    /// </summary>
    public class WorldmapScene : ShipScene<WorldmapScene, WorldmapScene.Option>
    {
        const int ShipSlots = 6;

        public static EffectAssetBundle EffectAssetBundles = new EffectAssetBundle();

        [SerializeField]
        private UserController userController;

        public float gapWorldmap = 100f;
        public int curWorldmapNum = 1;
        /// <summary>
        /// The ship marker placed for each enemy; taken from the world map bundle.
        /// </summary>
        [NonSerialized]
        public GameObject tempShipPrefab;

        private Dictionary<int, GameObject> worldmaps = new Dictionary<int, GameObject>();

        public class Option : Base.Option
        {
            public Enums.Ingame.FailType failType = Enums.Ingame.FailType.NotFail;
        }

        public class EffectAssetBundle
        {
            [ResourceManagerNew.AssetBundle("worldmap_prefab.unity3d", "WorldmapShip")]
            public GameObject WorldmapShip;
        }

        public override void OnSceneStart()
        {
            base.OnSceneStart();
            ResourceManagerNew.Instance.Load(EffectAssetBundles);
            tempShipPrefab = EffectAssetBundles.WorldmapShip;

            int open = 1;
            foreach (Metadata.WorldMap meta in TableDataManager.GetMetadatas<Metadata.WorldMap>())
            {
                worldmaps[meta.Num] = CreateWorldmap(meta.Num);
                if (meta.Num <= UserDataManager.Instance.UserLevel && meta.Region == UserDataManager.Instance.GetCurSelectRegion())
                {
                    open = meta.Num;
                }
            }
            curWorldmapNum = open;

            userController.gameObject.AddComponent<Controller.WorldmapCameraController>();
            // The first and last pages' centres widened by the ortho size, which the limit takes off each side.
            CameraManager.Instance.SetCameraLimit(new Rect(gapWorldmap - 11f, -20f, gapWorldmap * (worldmaps.Count - 1) + 22f, 40f));
            CameraManager.Instance.SetPos(new Vector2(curWorldmapNum * gapWorldmap, 0f));
            CameraManager.Instance.SetDesirePos2(new Vector2(curWorldmapNum * gapWorldmap, 0f));
            CameraManager.Instance.SetOrthoSize(11f);

            UIManager.Instance.Show<ControllPanel>();
            UIManager.Instance.Show<WorldMapPanel>();
            UIManager.Instance.Show<RegionPanel>();
            ResourcePanel resourcePanel = UIManager.Instance.Show<ResourcePanel>();
            resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.AllNomals);
            resourcePanel.Init();
            RequestRegion(curWorldmapNum);
        }

        // A page with its ship slots spread over the view.
        private GameObject CreateWorldmap(int num)
        {
            GameObject page = new GameObject();
            page.transform.SetParent(transform, false);
            page.transform.localPosition = new Vector3(num * gapWorldmap, 0f, 0f);
            WorldmapSector sector = page.AddComponent<WorldmapSector>();
            sector.Init(num);
            for (int i = 0; i < ShipSlots; i++)
            {
                GameObject slot = new GameObject("ShipPos" + i);
                slot.transform.SetParent(page.transform, false);
                slot.transform.localPosition = new Vector3((i % 3 - 1) * gapWorldmap * 0.12f, (i / 3) * 8f - 4f, 0f);
                sector.listShipPos.Add(slot);
            }
            return page;
        }

        private void RequestRegion(int num)
        {
            GameObject page;
            if (worldmaps.TryGetValue(num, out page))
            {
                page.GetComponent<WorldmapSector>().RequsetRegionInfo();
            }
        }

        /// <summary>
        /// The page under a camera position, counted from the page at x 0.
        /// </summary>
        public int GetSanpPos(Vector3 pos)
        {
            return Mathf.FloorToInt((pos.x + gapWorldmap * 0.5f) / gapWorldmap);
        }

        public GameObject GetCurWorldmap()
        {
            return GetWorldmap(curWorldmapNum);
        }

        public GameObject GetPrevWorldmap()
        {
            return GetWorldmap(curWorldmapNum - 1);
        }

        public GameObject GetNextWorldmap()
        {
            return GetWorldmap(curWorldmapNum + 1);
        }

        private GameObject GetWorldmap(int num)
        {
            GameObject page;
            worldmaps.TryGetValue(num, out page);
            return page;
        }

        /// <summary>
        /// The page the camera comes to is the current one, and its region the player's; its
        /// ships are asked for.
        /// </summary>
        void Update()
        {
            if (CameraManager.Instance == null)
            {
                return;
            }
            int num = GetSanpPos(CameraManager.Instance.DestPos);
            if (num != curWorldmapNum && worldmaps.ContainsKey(num))
            {
                curWorldmapNum = num;
                UserDataManager.Instance.SetCurSelecetLevel(TableDataManager.GetMetadata<Metadata.WorldMap>(num).Region);
                RequestRegion(num);
            }
        }
    }
}
