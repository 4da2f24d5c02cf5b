namespace Override.Achievements
{
	/// <summary>
	/// Rum given to pirates (experience items used); record 0 counts it.
	/// </summary>
	public class DrunkenPirate : Achievement
	{
		public DrunkenPirate()
		{
			Instance = this;
		}

		public static DrunkenPirate Instance { get; private set; }
	}
}
