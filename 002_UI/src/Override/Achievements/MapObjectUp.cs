namespace Override.Achievements
{
	/// <summary>
	/// Map object upgrades (traps); record 0 counts them.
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
