namespace Override.Achievements
{
	/// <summary>
	/// Treasure coin mode played; record 0 counts the coin-mode score won.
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
