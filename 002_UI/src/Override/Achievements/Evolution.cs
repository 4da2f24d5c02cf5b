namespace Override.Achievements
{
	/// <summary>
	/// Pirates promoted; record 0 counts the promotions.
	/// </summary>
	public class Evolution : Achievement
	{
		public Evolution()
		{
			Instance = this;
		}

		public static Evolution Instance { get; private set; }
	}
}
