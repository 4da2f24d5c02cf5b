// Stand-in for the PoolManager plug-in's PrefabPool (PathologicalGames): the spawned and despawned
// instances of one prefab. Instances are made through the project's InstanceHandler. Culling and
// instance limits are not done (the game turns them off).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace PathologicalGames
{
    public class PrefabPool
    {
        public Transform prefab;
        public GameObject prefabGO;
        public int preloadAmount = 1;
        public bool cullDespawned;
        public int cullAbove = 50;
        public int cullDelay = 60;
        public bool limitInstances;

        internal SpawnPool spawnPool;
        internal readonly List<Transform> spawned = new List<Transform>();
        readonly List<Transform> despawned = new List<Transform>();

        static MethodInfo instantiatePrefab;
        static bool instantiateLookedUp;

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
            prefabGO = prefab.gameObject;
        }

        /// <summary>Makes a new active instance under the pool and counts it as spawned.</summary>
        public Transform SpawnNew()
        {
            return SpawnNew(prefab.position, prefab.rotation);
        }

        internal Transform SpawnNew(Vector3 position, Quaternion rotation)
        {
            GameObject instance = Instantiate(position, rotation);
            instance.name = prefabGO.name;
            Transform tr = instance.transform;
            if (spawnPool != null)
            {
                tr.SetParent(spawnPool.group, true);
            }
            spawned.Add(tr);
            return tr;
        }

        internal Transform Spawn(Vector3 position, Quaternion rotation)
        {
            despawned.RemoveAll(t => t == null);
            if (despawned.Count == 0)
            {
                return SpawnNew(position, rotation);
            }
            Transform tr = despawned[0];
            despawned.RemoveAt(0);
            spawned.Add(tr);
            tr.SetParent(spawnPool.group, true);
            tr.position = position;
            tr.rotation = rotation;
            tr.gameObject.SetActive(true);
            return tr;
        }

        internal bool Despawn(Transform instance)
        {
            if (!spawned.Remove(instance))
            {
                return false;
            }
            despawned.Add(instance);
            instance.gameObject.SetActive(false);
            return true;
        }

        internal void Preload()
        {
            for (int i = spawned.Count + despawned.Count; i < preloadAmount; i++)
            {
                Despawn(SpawnNew());
            }
        }

        /// <summary>
        /// PathologicalGames.InstanceHandler belongs to the game's assembly, which this one cannot
        /// reference, so its internal InstantiatePrefab is found by name.
        /// </summary>
        GameObject Instantiate(Vector3 position, Quaternion rotation)
        {
            if (!instantiateLookedUp)
            {
                instantiateLookedUp = true;
                foreach (Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies())
                {
                    System.Type handler = assembly.GetType("PathologicalGames.InstanceHandler");
                    if (handler != null)
                    {
                        instantiatePrefab = handler.GetMethod("InstantiatePrefab", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        break;
                    }
                }
            }
            if (instantiatePrefab == null)
            {
                return Object.Instantiate(prefabGO, position, rotation);
            }
            return (GameObject)instantiatePrefab.Invoke(null, new object[] { prefabGO, position, rotation });
        }
    }
}
