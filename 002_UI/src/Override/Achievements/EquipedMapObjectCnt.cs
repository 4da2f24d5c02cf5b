namespace Override.Achievements
{
	/// <summary>
	/// Map objects placed on the ship; record 0 holds how many, as the map tool saves the ship.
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
