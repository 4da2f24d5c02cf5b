using UnityEngine;

namespace PathologicalGames
{
	/// <summary>
	/// Easy to use, static class for instantiating, spawning, and recycling 
	/// GameObjects in your game.
	/// </summary>
	public static class PoolManager
	{
		/// <summary>
		/// A dictionary of all the SpawnPools by the pool's name. Useful for obtaining pools from different scenes.
		/// </summary>
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}
}
