// Stand-in for the PathologicalGames pool plug-in: pools by name; Spawn makes a new live object.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly Dictionary<string, SpawnPool> Pools = new();
	}

	public class SpawnPool
	{
		public Transform Spawn(string prefabName) => new GameObject(prefabName).transform;
	}
}
