// Stand-in for the PoolManager plug-in's SpawnPool (PathologicalGames): a component that keeps one
// PrefabPool per prefab; Spawn reuses a despawned instance or makes a new one, Despawn deactivates
// an instance and keeps it for the next Spawn.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = string.Empty;

        /// <summary>The pooled prefabs by name.</summary>
        public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

        readonly List<PrefabPool> prefabPools = new List<PrefabPool>();
        internal SpawnPoolsDict registry;

        public Transform group
        {
            get { return transform; }
        }

        /// <summary>Adds the prefab pool (unless its prefab is pooled already) and preloads it.</summary>
        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (GetPrefabPool(prefabPool.prefab) != null)
            {
                return;
            }
            prefabPool.spawnPool = this;
            prefabPools.Add(prefabPool);
            prefabs[prefabPool.prefab.name] = prefabPool.prefab;
            prefabPool.Preload();
        }

        public PrefabPool GetPrefabPool(Transform prefab)
        {
            return prefab == null ? null : GetPrefabPool(prefab.gameObject);
        }

        public PrefabPool GetPrefabPool(GameObject prefab)
        {
            foreach (PrefabPool prefabPool in prefabPools)
            {
                if (prefabPool.prefabGO == prefab)
                {
                    return prefabPool;
                }
            }
            return null;
        }

        /// <summary>Spawns the pooled prefab of that name at the prefab's own position and rotation.</summary>
        public Transform Spawn(string prefabName)
        {
            Transform prefab;
            if (!prefabs.TryGetValue(prefabName, out prefab))
            {
                Debug.LogError("SpawnPool " + poolName + ": no prefab named " + prefabName);
                return null;
            }
            PrefabPool prefabPool = GetPrefabPool(prefab);
            return prefabPool.Spawn(prefab.position, prefab.rotation);
        }

        public bool IsSpawned(Transform instance)
        {
            foreach (PrefabPool prefabPool in prefabPools)
            {
                if (prefabPool.spawned.Contains(instance))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Deactivates a spawned instance, keeps it for reuse and puts it under parent.</summary>
        public void Despawn(Transform instance, Transform parent)
        {
            foreach (PrefabPool prefabPool in prefabPools)
            {
                if (prefabPool.Despawn(instance))
                {
                    instance.SetParent(parent != null ? parent : group, false);
                    return;
                }
            }
            Debug.LogError("SpawnPool " + poolName + ": " + instance.name + " was not spawned by this pool");
        }

        /// <summary>Despawns after seconds; 0 or less despawns at once.</summary>
        public void Despawn(Transform instance, float seconds, Transform parent)
        {
            if (seconds <= 0f)
            {
                Despawn(instance, parent);
                return;
            }
            StartCoroutine(DespawnLater(instance, seconds, parent));
        }

        IEnumerator DespawnLater(Transform instance, float seconds, Transform parent)
        {
            yield return new WaitForSeconds(seconds);
            if (IsSpawned(instance))
            {
                Despawn(instance, parent);
            }
        }

        void OnDestroy()
        {
            if (registry != null)
            {
                registry.Remove(this);
            }
        }
    }
}
