namespace Override.Achievements
{
	/// <summary>
	/// Regions cleared. The record of a region is its best clear, one more than the stars won
	/// (0 before any clear); the score counts the regions whose record reaches the step's Value0.
	/// </summary>
	public class ClearRegion : Achievement
	{
		public ClearRegion()
		{
			Instance = this;
		}

		public static ClearRegion Instance { get; private set; }

		public override int GetSmartScore()
		{
			return Metadata == null ? 0 : CountRecords(Metadata.Value0);
		}
	}
}
