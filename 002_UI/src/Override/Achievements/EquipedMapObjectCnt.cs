namespace Override.Achievements
{
	/// <summary>
	/// Map objects placed on the ship; the record holds how many.
	/// </summary>
	public class EquipedMapObjectCnt : Achievement
	{
		public EquipedMapObjectCnt()
		{
			Instance = this;
		}

		public static EquipedMapObjectCnt Instance { get; private set; }
	}
}
