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

public class CharacterPool : MonoBehaviour
{
    /// <summary>
    /// 캐릭터의 Model 들을 가지고 있다가,
    /// 요구하는 Name과 같은 녀석을 넘겨주는 Pool 이 된다.
    /// </summary>
    /// 
    /// <remarks>
    /// 각각의 Asset 들은, 그에 해당하는 Asset 이 나오도록 해야한다.
    /// 그러기 위해서는, 1:1 Prefab 형태로 Instanitation 하는 방식을 사용해야 한다.
    /// C#의 ORM framework 의 dictionary cache 방식과 비슷하지만,
    /// cache 기법보다는 관리하는 resource의 성격이 FX에 가깝다.
    /// </remarks>
    
    
    public static CharacterPool Instance;
    
    private SpawnPool _pool;


    #region Mono
    void Awake() {
        Instance = this;
        DontDestroyOnLoad(this);

        // Registers the SpawnPool in PoolManager.Pools under "CharacterPool", so it can be looked
        // up by that name from other scenes.
        this._pool = PoolManager.Pools.Create("CharacterPool", gameObject);
    }

	public void Prepare(){
	}
    void Start() {
    }
    #endregion
    
    #region Modify Item Graphics Data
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

            // A prefab that is already pooled grows by containerSize: each copy is spawned and at
            // once despawned under this object, so it waits inactive. For example, 3 pooled plus
            // Add(p, 2) gives 5.
            for (int i = 0; i < containerSize; ++i) {
                Transform trCreate = prefabPool.SpawnNew();
                this._pool.Despawn(trCreate, this.gameObject.transform);
            }

            return;
        }

        PrefabPool newPrefabPool = new PrefabPool(fxPrefab.transform);
        newPrefabPool.preloadAmount = containerSize;
        // With cullDespawned false, cullAbove and cullDelay do not trim idle copies.
        newPrefabPool.cullDespawned = false;
        newPrefabPool.cullAbove = 10;
        newPrefabPool.cullDelay = 1;
        newPrefabPool.limitInstances = false;
        if (this._pool.GetPrefabPool(newPrefabPool.prefab) != null) {
            return;
        }

        this._pool.CreatePrefabPool(newPrefabPool);
    }


	public Transform Alloc(GameObject prefab) {

        if (prefab == null) {
            return null;
        }

        // Makes a plain copy outside _pool, so the SpawnPool does not track it.
        return GameObject.Instantiate(prefab).transform;
	}

	public Transform Alloc(string name) {
        // Only names registered through Add are spawned; any other name yields null.
        bool bHave = this._pool.prefabs.ContainsKey(name);
        if (false == bHave) {
            return null;
        }

        Transform poolObject = this._pool.Spawn(name);
        return poolObject;
    }

    public void Dealloc(GameObject Instance, float delayTime = 0f) {
        if( Instance == null ) {
            return;
        }

        if (this._pool.IsSpawned(Instance.transform)) {
            this._pool.Despawn(Instance.transform, delayTime, this.gameObject.transform);
            return;
        }

        Instance.SetActive(false);
    }
    #endregion
}
