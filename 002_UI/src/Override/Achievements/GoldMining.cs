namespace Override.Achievements
{
	/// <summary>
	/// Gold earned; record 0 counts it.
	/// </summary>
	public class GoldMining : Achievement
	{
		public GoldMining()
		{
			Instance = this;
		}

		public static GoldMining Instance { get; private set; }

		/// <summary>
		/// The amounts a reward or a purchase leaves: the gold and cash over what the player held
		/// count as earned (GoldMining, CashMining).
		/// </summary>
		public static void Earned(Schema.Data.Currency now)
		{
			var user = UserDataManager.Instance;
			if (now == null)
				return;
			if (now.Gold > user.GameMoney)
				Instance.AddRecord(0, now.Gold - user.GameMoney);
			if (now.Cash > user.CashMoney)
				CashMining.Instance.AddRecord(0, now.Cash - user.CashMoney);
		}
	}
}
