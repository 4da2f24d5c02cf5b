namespace Override.Achievements
{
	/// <summary>
	/// Pirates raised to a level; the record of a level counts them.
	/// </summary>
	public class CardLv : Achievement
	{
		public CardLv()
		{
			Instance = this;
		}

		public static CardLv Instance { get; private set; }

		/// <summary>
		/// A pirate's experience rose: the level it reached counts one more pirate, if it rose.
		/// </summary>
		public static void Raised(Data.Card pirate, int before)
		{
			if (pirate.Level > before)
				Instance.AddRecord(pirate.Level);
		}
	}
}
