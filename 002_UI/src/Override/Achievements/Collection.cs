namespace Override.Achievements
{
	/// <summary>
	/// Pirates collected. The record of a card id counts its copies; the score counts the
	/// different cards held.
	/// </summary>
	public class Collection : Achievement
	{
		public Collection()
		{
			Instance = this;
		}

		public static Collection Instance { get; private set; }

		/// <summary>
		/// A card gained: a pirate counts for AcquireCard by its grade and for Collection by its id.
		/// </summary>
		public static void Acquired(object card)
		{
			var pirate = card as Data.Card;
			if (pirate == null)
				return;
			AcquireCard.Instance.AddRecord(pirate.Rank.Grade);
			Instance.AddRecord(pirate.schemadata.Id);
		}

		public override int GetSmartScore()
		{
			return CountRecords(1);
		}
	}
}
