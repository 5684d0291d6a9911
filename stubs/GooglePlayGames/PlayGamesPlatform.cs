// Stand-in for the Google Play Games platform: a local player, with scores and achievement progress kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	/// <summary>Signs in "LocalPlayer" (id "local"); keeps the best score per leaderboard and the highest progress per achievement.</summary>
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;

		readonly LocalUser user = new LocalUser();
		readonly Dictionary<string, Score> scores = new Dictionary<string, Score>();
		readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		/// <summary>The platform made by the last Activate (made on first use otherwise).</summary>
		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform();
				return instance;
			}
		}

		/// <summary>Makes a new platform the active social platform and returns it.</summary>
		public static PlayGamesPlatform Activate()
		{
			instance = new PlayGamesPlatform();
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return user; } }

		/// <summary>Best score per leaderboard, as reported.</summary>
		public IReadOnlyDictionary<string, long> BestScores
		{
			get
			{
				Dictionary<string, long> d = new Dictionary<string, long>();
				foreach (KeyValuePair<string, Score> kv in scores)
					d[kv.Key] = kv.Value.value;
				return d;
			}
		}

		/// <summary>Highest progress (0 to 100) per achievement, as reported.</summary>
		public IReadOnlyDictionary<string, double> AchievementProgress
		{
			get { return new Dictionary<string, double>(achievements); }
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!user.authenticated)
			{
				Console.WriteLine("PlayGames: not signed in; score " + score + " for " + board + " not reported");
				if (callback != null)
					callback(false);
				return;
			}
			Score best;
			// Scores stay only in this object's memory, unlike the real platform, which submits
			// them to the Google Play Games service; a lower score leaves the stored best
			// unchanged.
			if (!scores.TryGetValue(board, out best) || score > best.value)
				scores[board] = new Score(board, score, user.id, DateTime.Now);
			if (callback != null)
				callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (!user.authenticated)
			{
				Console.WriteLine("PlayGames: not signed in; progress " + progress + " for " + achievementID + " not reported");
				if (callback != null)
					callback(false);
				return;
			}
			double old;
			if (!achievements.TryGetValue(achievementID, out old) || progress > old)
				achievements[achievementID] = progress;
			if (callback != null)
				callback(true);
		}

		/// <summary>Answers with the local player's best for that leaderboard, or no score.</summary>
		public void LoadScores(string leaderboardID, Action<IScore[]> callback)
		{
			Score best;
			IScore[] result = scores.TryGetValue(leaderboardID, out best) ? new IScore[] { best } : new IScore[0];
			if (callback != null)
				callback(result);
		}

		public void ShowAchievementsUI()
		{
			Console.WriteLine("PlayGames achievements (" + achievements.Count + "):");
			foreach (KeyValuePair<string, double> kv in achievements)
				Console.WriteLine("  " + kv.Key + ": " + kv.Value + "%" + (kv.Value >= 100.0 ? " (unlocked)" : ""));
		}

		public void ShowLeaderboardUI()
		{
			Console.WriteLine("PlayGames leaderboards (" + scores.Count + "):");
			foreach (KeyValuePair<string, Score> kv in scores)
				Console.WriteLine("  " + kv.Key + ": " + user.userName + " " + kv.Value.formattedValue);
		}

		sealed class LocalUser : ILocalUser
		{
			bool signedIn;

			/// <summary>
			/// Sign-in here always succeeds at once with no prompt; the real platform runs a Google
			/// sign-in flow that can fail or be cancelled, answering false.
			/// </summary>
			public void Authenticate(Action<bool> callback)
			{
				signedIn = true;
				Console.WriteLine("PlayGames: signed in as LocalPlayer");
				if (callback != null)
					callback(true);
			}

			public bool authenticated { get { return signedIn; } }
			public string userName { get { return signedIn ? "LocalPlayer" : ""; } }
			public string id { get { return signedIn ? "local" : ""; } }
			public bool underage { get { return false; } }
		}

		sealed class Score : IScore
		{
			public Score(string leaderboardID, long value, string userID, DateTime date)
			{
				this.leaderboardID = leaderboardID;
				this.value = value;
				this.userID = userID;
				this.date = date;
			}

			public string leaderboardID { get; private set; }
			public long value { get; private set; }
			public string userID { get; private set; }
			public DateTime date { get; private set; }
			public string formattedValue { get { return value.ToString(); } }
			/// <summary>
			/// Always 1 here, since only the local player's score is kept; the real platform gives
			/// the player's place on the leaderboard.
			/// </summary>
			public int rank { get { return 1; } }
		}
	}
}
