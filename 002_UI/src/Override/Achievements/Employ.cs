namespace Override.Achievements
{
	/// <summary>
	/// Pirates employed; the record counts them.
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
