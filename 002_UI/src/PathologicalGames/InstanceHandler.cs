using UnityEngine;

namespace PathologicalGames
{
	public static class InstanceHandler
	{
		/// <summary>
		/// For the lack of a better name
		/// </summary>
		public delegate GameObject InstantiateDelegate( GameObject prefab, Vector3 pos, Quaternion rot );
		/// <summary>
		/// that's destroy. cleaning the house
		/// </summary>
		public delegate void DestroyDelegate( GameObject instance );
		public static InstantiateDelegate InstantiateDelegates;
		public static DestroyDelegate DestroyDelegates;
		
		// If no delegates are setup then Instantiation will occur as normal here.
		internal static GameObject InstantiatePrefab( GameObject prefab, Vector3 pos, Quaternion rot )
		{
			if (InstantiateDelegates != null)
			{
				// If several handlers are combined into InstantiateDelegates, all of them run and
				// only the last one's GameObject is returned.
				return InstantiateDelegates( prefab, pos, rot );
			}
			
			return Object.Instantiate(prefab, pos, rot) as GameObject;
		}
		
		internal static void DestroyInstance( GameObject instance ){
            if (DestroyDelegates != null)
            {
                // A set handler replaces Object.Destroy entirely, so it must remove the instance
                // itself.
                DestroyDelegates(instance);
            }
            else
            {
                Object.Destroy(instance);
            }
        }
    }
}
