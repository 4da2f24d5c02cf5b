namespace Override.Achievements
{
	/// <summary>
	/// Coins dropped by drunken pirates; record 0 counts them.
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
