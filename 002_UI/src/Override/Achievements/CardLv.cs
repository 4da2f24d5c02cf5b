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
	}
}
