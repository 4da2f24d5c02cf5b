namespace Override.Achievements
{
	/// <summary>
	/// Treasure coin mode played; the record counts it.
	/// </summary>
	public class CoinMode : Achievement
	{
		public CoinMode()
		{
			Instance = this;
		}

		public static CoinMode Instance { get; private set; }
	}
}
