namespace Override.Achievements
{
	/// <summary>
	/// Cash earned; record 0 counts it.
	/// </summary>
	public class CashMining : Achievement
	{
		public CashMining()
		{
			Instance = this;
		}

		public static CashMining Instance { get; private set; }
	}
}
