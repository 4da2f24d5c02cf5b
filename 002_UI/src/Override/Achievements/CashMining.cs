namespace Override.Achievements
{
	/// <summary>
	/// Cash earned; the record counts it.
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
