namespace Override.Achievements
{
	/// <summary>
	/// Pirates employed with cash; the record counts them.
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
