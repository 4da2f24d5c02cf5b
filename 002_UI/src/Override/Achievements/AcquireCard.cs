/*
 * An achievement that sets the global save's new-achievement flag once a tracked record reaches
 * its target, and reports Google Play completion for several other record slots.
 */
using GooglePlayGames;

namespace Override.Achievements
{
	public class AcquireCard : Achievement
	{
		public AcquireCard()
		{
			Instance = this;
		}

		public static AcquireCard Instance { get; private set; }

		public override void OnUpdate()
		{
			// If the target is 5 and record slot Value0 holds 5, the flag is set; it is never
			// cleared here.
			if (Metadata.Value1 <= GetRecord(Metadata.Value0)) GlobalSave.Instance.newAchievement = true;

			// Each nonzero record reports 100% progress on every update, and the callback ignores
			// the result.
			if (GetRecord(3) != 0) PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100f, success => { });
			if (GetRecord(4) != 0) PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100f, success => { });
			if (GetRecord(5) != 0) PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_3", 100f, success => { });
			if (GetRecord(6) != 0) PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_4", 100f, success => { });
			if (GetRecord(7) != 0) PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_5", 100f, success => { });
		}

		public override int GetSmartScore()
		{
			// This score pairs with the target from GetSmartMaxScore.
			return GetRecord(Metadata.Value0);
		}

		public override int GetSmartMaxScore()
		{
			return Metadata.Value1;
		}
	}
}
