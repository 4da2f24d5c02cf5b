namespace Override.Achievements
{
	/// <summary>
	/// Pirates employed (a premium pack opened); record 0 counts them.
	/// </summary>
	public class Employ : Achievement
	{
		public Employ()
		{
			Instance = this;
		}

		public static Employ Instance { get; private set; }
	}
}
