/*
 * Keeps a persistent pool of mast and yard models for ship themes and hands out instances by
 * prefab name. Awake sets the static instance and creates a SpawnPool named "MastThemePool"
 * through PoolManager. Prepare has to run after Awake, because Add uses that pool. For each theme
 * record, Prepare loads ten part prefabs from one asset bundle, stores them back on the record,
 * and registers each with one preloaded instance. Alloc spawns a registered prefab by name or
 * returns null, and Dealloc hands an instance back to the pool under this object.
 */
using UnityEngine;
using System;

using System.Diagnostics;                               // conditional included
using System.Collections.Generic;                       // lists, dictionaries
using System.Linq;                                      // Linq used.
using System.IO;                                        // FileInfos...
using System.Text;                                      // StringBuilder...
using System.Reflection;                                // Getting info.
using System.Xml.Serialization;                         // Object XML Serializers.

using Mono.Data.Sqlite;
using Metadata;
using Client;

using SimpleJSON;

using PathologicalGames;


public class MastThemePool : MonoBehaviour
{
    /// <summary>
    /// 돛대 테마의 Model 들을 가지고 있다가,
    /// 요구하는 Name과 같은 녀석을 넘겨주는 Pool 이 된다.
    /// </summary>
    /// 
    /// <remarks>
    /// 각각의 Asset 들은, 그에 해당하는 Asset 이 나오도록 해야한다.
    /// 그러기 위해서는, 1:1 Prefab 형태로 Instanitation 하는 방식을 사용해야 한다.
    /// C#의 ORM framework 의 dictionary cache 방식과 비슷하지만,
    /// cache 기법보다는 관리하는 resource의 성격이 FX에 가깝다.
    /// </remarks>
    
    
    public static MastThemePool Instance;
    
    /// <summary>
    /// Set only in Awake. Every other method here reads it, so calling any of them before Awake
    /// fails with a null reference.
    /// </summary>
    private SpawnPool _pool;


    #region Mono
    void Awake() {
        Instance = this;
        DontDestroyOnLoad(this);

        this._pool = PoolManager.Pools.Create("MastThemePool", gameObject);
    }
	public void Prepare(){

        // Each load is cast with "as", so an asset that is missing or is not a GameObject becomes
        // null, and the matching Add call then skips it.
        foreach (MastTheme param in TableDataManager.GetMetadatas<MastTheme>()) {
            param.Mast_ShortPrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.Mast_Short) as GameObject;
            Add(param.Mast_ShortPrefab, 1, true);

            param.Mast_MiddlePrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.Mast_Middle) as GameObject;
            Add(param.Mast_MiddlePrefab, 1, true);

            param.Mast_LargePrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.Mast_Large) as GameObject;
            Add(param.Mast_LargePrefab, 1, true);

            param.Mast_WatchTowerPrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.Mast_WatchTower) as GameObject;
            Add(param.Mast_WatchTowerPrefab, 1, true);

            param.Yard_ShortPrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.Yard_Short) as GameObject;
            Add(param.Yard_ShortPrefab, 1, true);

            param.Yard_MiddlePrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.Yard_Middle) as GameObject;
            Add(param.Yard_MiddlePrefab, 1, true);

            param.Yard_LargePrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.Yard_Large) as GameObject;
            Add(param.Yard_LargePrefab, 1, true);

            param.FlagYard_ShortPrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.FlagYard_Short) as GameObject;
            Add(param.FlagYard_ShortPrefab, 1, true);

            param.FlagYard_MiddlePrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.FlagYard_Middle) as GameObject;
            Add(param.FlagYard_MiddlePrefab, 1, true);

            param.FlagYard_LargePrefab = ResourceManagerNew.Instance.Load("ship_prefab.unity3d", param.FlagYard_Large) as GameObject;
            Add(param.FlagYard_LargePrefab, 1, true);
        }
	}

    void Start() {
    }
    #endregion
    
    #region Modify Item Graphics Data
    /// <summary>
    /// A null prefab or a containerSize of zero does nothing. If a prefab with this name is already
    /// registered and isDuplicated is true, the pool grows: containerSize new instances are spawned
    /// and despawned at once under this object. Otherwise a new PrefabPool is created that preloads
    /// containerSize instances. For example, two themes that share one Mast_Short prefab end up
    /// with two idle instances: one from the first call and one added by the second.
    /// </summary>
    public void Add(GameObject fxPrefab, int containerSize, bool isDuplicated = true) {
        if (fxPrefab == null || containerSize == 0) {
            return;
        }

        if (this._pool.prefabs.ContainsKey(fxPrefab.name)) {
            if (true != isDuplicated) {
                return;
            }

            PrefabPool prefabPool = this._pool.GetPrefabPool(fxPrefab);
            if (prefabPool == null) {
                return;
            }

            for (int i = 0; i < containerSize; ++i) {
                Transform trCreate = prefabPool.SpawnNew();
                this._pool.Despawn(trCreate, this.gameObject.transform);
            }

            return;
        }

        PrefabPool newPrefabPool = new PrefabPool(fxPrefab.transform);
        newPrefabPool.preloadAmount = containerSize;
        newPrefabPool.cullDespawned = false;
        newPrefabPool.cullAbove = 10;
        newPrefabPool.cullDelay = 1;
        newPrefabPool.limitInstances = false;
        // Unlike the name check above, this looks up by the prefab transform itself.
        if (this._pool.GetPrefabPool(newPrefabPool.prefab) != null) {
            return;
        }

        this._pool.CreatePrefabPool(newPrefabPool);
    }


	/// <summary>
	/// Goes through the name, so it returns an instance of whatever prefab was registered under
	/// that name, not a copy of the passed object. A name that was never added returns null.
	/// </summary>
	public Transform Alloc(GameObject prefab) {     //use name.

        if (prefab == null) {
            return null;
        }

        return this.Alloc(prefab.name);
	}
	public Transform Alloc(string name) {
        bool bHave = this._pool.prefabs.ContainsKey(name);
        if (false == bHave) {
            return null;
        }

        Transform poolObject = this._pool.Spawn(name);
        return poolObject;
	}
    #endregion

    /// <summary>
    /// Returns the instance after delayTime seconds and parents it back under this object. There is
    /// no check that the object came from this pool.
    /// </summary>
    public void Dealloc(GameObject Instance, float delayTime = 0f) {
        if( Instance == null ) {
            return;
        }

        this._pool.Despawn(Instance.transform, delayTime, this.gameObject.transform);
    }

}
