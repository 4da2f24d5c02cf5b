/*
 * Serializable ship record of levels and equipped card uids; the list starts empty, so a newly
 * constructed instance never holds null there.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SchemaData
{
	[System.Serializable]
	public class Ship
	{
		[SerializeField]
		public int Id;
		[SerializeField]
		public int PowerLevel;
		[SerializeField]
		public int AccuracyLevel;
		[SerializeField]
		public int ImpactLevel;

		[SerializeField]
        public List<uint> EquipCardUIDs = new List<uint>();
	}
}
