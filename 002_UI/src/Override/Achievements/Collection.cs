namespace Override.Achievements
{
	/// <summary>
	/// Pirates collected. The record of a card id counts its copies; the score counts the
	/// different cards held.
	/// </summary>
	public class Collection : Achievement
	{
		public Collection()
		{
			Instance = this;
		}

		public static Collection Instance { get; private set; }

		public override int GetSmartScore()
		{
			return CountRecords(1);
		}
	}
}
