namespace Override.Achievements
{
	/// <summary>
	/// Pirates combined; record 0 counts the combines.
	/// </summary>
	public class Compose : Achievement
	{
		public Compose()
		{
			Instance = this;
		}

		public static Compose Instance { get; private set; }
	}
}
