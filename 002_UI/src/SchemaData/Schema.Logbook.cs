/*
 * Serializable record of a uid, id, difficulty level and chapter, with no behaviour.
 */
using UnityEngine;

namespace SchemaData
{
	[System.Serializable]
	public class Logbook
	{
		[SerializeField]
		public uint Uid;
		
		[SerializeField]
		public  int Id;
		
		[SerializeField]
		public  int DifficultLevel;
		
		[SerializeField]
		public  int Chapter;
		
	}
}
