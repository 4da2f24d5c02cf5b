namespace Override.Achievements
{
	/// <summary>
	/// Gold earned; the record counts it.
	/// </summary>
	public class GoldMining : Achievement
	{
		public GoldMining()
		{
			Instance = this;
		}

		public static GoldMining Instance { get; private set; }
	}
}
