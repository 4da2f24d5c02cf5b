namespace Override.Achievements
{
	/// <summary>
	/// Items equipped; record 0 counts them.
	/// </summary>
	public class EquipItem : Achievement
	{
		public EquipItem()
		{
			Instance = this;
		}

		public static EquipItem Instance { get; private set; }
	}
}
