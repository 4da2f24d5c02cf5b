namespace Override.Achievements
{
	/// <summary>
	/// The player's level; the score is the level now (0 before the player's data is in).
	/// </summary>
	public class UserLv : Achievement
	{
		public UserLv()
		{
			Instance = this;
		}

		public static UserLv Instance { get; private set; }

		public override int GetSmartScore()
		{
			return UserDataManager.Instance == null ? 0 : UserDataManager.Instance.UserLevel;
		}
	}
}
