// Stand-in for the PoolManager plug-in's SpawnPoolsDict (PathologicalGames): the pools by name, as held
// by the project's PoolManager.Pools.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPoolsDict
    {
        readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        /// <summary>Adds a SpawnPool component to owner and registers it under poolName.</summary>
        public SpawnPool Create(string poolName, GameObject owner)
        {
            SpawnPool pool = owner.AddComponent<SpawnPool>();
            pool.poolName = poolName;
            pool.registry = this;
            pools[poolName] = pool;
            return pool;
        }

        internal void Remove(SpawnPool pool)
        {
            SpawnPool registered;
            if (pools.TryGetValue(pool.poolName, out registered) && ReferenceEquals(registered, pool))
            {
                pools.Remove(pool.poolName);
            }
        }
    }
}
