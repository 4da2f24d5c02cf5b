namespace Override.Achievements
{
	/// <summary>
	/// Pirates employed with cash (a premium pack opened); record 0 counts them.
	/// </summary>
	public class EmployPremium : Achievement
	{
		public EmployPremium()
		{
			Instance = this;
		}

		public static EmployPremium Instance { get; private set; }
	}
}
