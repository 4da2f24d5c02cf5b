using System;
using System.Collections.Generic;
using UnityEngine;

namespace Override.Achievements
{
	/// <summary>
	/// An achievement rule. Its steps are the Achievement rows whose kind starts with the rule's
	/// name (underscores dropped), by id; Metadata is the first step not yet claimed, or the last
	/// one once all are (Completes). A step is finished when the rule's score reaches its max, and
	/// then its reward can be claimed. The records the rule counts and the steps claimed are kept
	/// on the device, the records keyed by an int the rule chooses (a rank, a region...).
	/// </summary>
	public abstract class Achievement
	{
		static readonly List<Achievement> rules = new List<Achievement>();

		public Metadata.Achievement Metadata;
		public readonly List<Metadata.Achievement> Completes = new List<Metadata.Achievement>();

		readonly List<Metadata.Achievement> steps = new List<Metadata.Achievement>();
		readonly Dictionary<int, int> records = new Dictionary<int, int>();
		readonly List<int> claimed = new List<int>();

		protected Achievement()
		{
			// Saved as "key:value,key:value".
			foreach (string pair in PlayerPrefs.GetString(PrefsKey).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = pair.Split(':');
				records[int.Parse(parts[0])] = int.Parse(parts[1]);
			}
			foreach (string id in PlayerPrefs.GetString(PrefsKey + ".Claimed").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				claimed.Add(int.Parse(id));
			rules.RemoveAll(rule => rule.GetType() == GetType());
			rules.Add(this);
		}

		string PrefsKey
		{
			get { return "Achievement." + GetType().Name; }
		}

		/// <summary>
		/// Builds every rule once the tables are in, and hands each its steps. A row goes to the
		/// rule with the longest name its kind starts with, so EmployPremium rows are not Employ's.
		/// </summary>
		[ResourceManagerNew.AssetBundleLoader]
		public static void Load(object manager)
		{
			rules.Clear();
			new AcquireCard(); new CardLv(); new CashMining(); new ClearRegion(); new CoinMode();
			new Compose(); new Collection(); new DrunkenPirate(); new Employ(); new EmployPremium();
			new EquipedMapObjectCnt(); new EquipItem(); new Evolution(); new GoldMining();
			new MapObjectUp(); new UserLv();

			var byName = new List<Achievement>(rules);
			byName.Sort((a, b) => b.GetType().Name.Length.CompareTo(a.GetType().Name.Length));
			var rows = new List<Metadata.Achievement>();
			foreach (Metadata.Achievement row in TableDataManager.GetMetadatas<Metadata.Achievement>())
				rows.Add(row);
			rows.Sort((a, b) => a.Id.CompareTo(b.Id));
			foreach (Metadata.Achievement row in rows)
			{
				string kind = row.Type.ToString().Replace("_", "");
				Achievement owner = byName.Find(rule => kind.StartsWith(rule.GetType().Name, StringComparison.Ordinal));
				if (owner != null)
					owner.steps.Add(row);
			}
			foreach (Achievement rule in rules)
				rule.Refresh();
		}

		/// <summary>
		/// The rule a step belongs to, or null.
		/// </summary>
		public static Achievement Find(Metadata.Achievement step)
		{
			return rules.Find(rule => rule.steps.Contains(step));
		}

		/// <summary>
		/// By the current step's id; rules without steps last.
		/// </summary>
		public static int CompareUp(Achievement a, Achievement b)
		{
			if (a.Metadata == null || b.Metadata == null)
				return (a.Metadata == null).CompareTo(b.Metadata == null);
			return a.Metadata.Id.CompareTo(b.Metadata.Id);
		}

		public int GetRecord(int key)
		{
			int value;
			records.TryGetValue(key, out value);
			return value;
		}

		/// <summary>
		/// How many records are at least min.
		/// </summary>
		protected int CountRecords(int min)
		{
			int count = 0;
			foreach (int value in records.Values)
			{
				if (value >= min)
					count++;
			}
			return count;
		}

		/// <summary>
		/// Stores and saves a record, then lets the rule react (OnUpdate) while it has a step.
		/// </summary>
		public void SetRecord(int key, int value)
		{
			records[key] = value;
			var saved = new List<string>();
			foreach (var pair in records)
				saved.Add(pair.Key + ":" + pair.Value);
			PlayerPrefs.SetString(PrefsKey, string.Join(",", saved.ToArray()));
			PlayerPrefs.Save();

			Refresh();
			if (Metadata != null)
				OnUpdate();
		}

		void Refresh()
		{
			Completes.Clear();
			Metadata = null;
			foreach (Metadata.Achievement step in steps)
			{
				Metadata = step;
				if (!claimed.Contains(step.Id))
					return;
				Completes.Add(step);
			}
		}

		/// <summary>
		/// The current step is finished and not yet claimed.
		/// </summary>
		public bool CanClaim
		{
			get { return Metadata != null && !Completes.Contains(Metadata) && GetSmartScore() >= GetSmartMaxScore(); }
		}

		/// <summary>
		/// The server gave the step's reward: saved as claimed, the rule moves on to its next step.
		/// </summary>
		public void Claim(Metadata.Achievement step)
		{
			claimed.Add(step.Id);
			PlayerPrefs.SetString(PrefsKey + ".Claimed", string.Join(",", claimed.ConvertAll(id => id.ToString()).ToArray()));
			PlayerPrefs.Save();
			Refresh();
		}

		/// <summary>
		/// Adds to a record (a deed done once more, or an amount earned).
		/// </summary>
		public void AddRecord(int key, int amount = 1)
		{
			SetRecord(key, GetRecord(key) + amount);
		}

		public virtual void OnUpdate()
		{
		}

		/// <summary>
		/// By default the record the step's Value0 names, against Value1.
		/// </summary>
		public virtual int GetSmartScore()
		{
			return Metadata == null ? 0 : GetRecord(Metadata.Value0);
		}

		public virtual int GetSmartMaxScore()
		{
			return Metadata == null ? 0 : Metadata.Value1;
		}
	}
}
