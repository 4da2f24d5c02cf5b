namespace Override.Achievements
{
	/// <summary>
	/// Map object upgrades; the record counts them.
	/// </summary>
	public class MapObjectUp : Achievement
	{
		public MapObjectUp()
		{
			Instance = this;
		}

		public static MapObjectUp Instance { get; private set; }
	}
}
