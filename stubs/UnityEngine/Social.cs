// Stand-in for the engine's social platform API: Social and the UnityEngine.SocialPlatforms interfaces (no engine here).
using System;

namespace UnityEngine.SocialPlatforms
{
	/// <summary>A service the Social calls are routed to.</summary>
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void LoadScores(string leaderboardID, Action<IScore[]> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	/// <summary>The player signed in on this device.</summary>
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
		string userName { get; }
		string id { get; }
		bool underage { get; }
	}

	/// <summary>One entry of a leaderboard.</summary>
	public interface IScore
	{
		string leaderboardID { get; }
		long value { get; }
		string userID { get; }
		DateTime date { get; }
		string formattedValue { get; }
		int rank { get; }
	}

	/// <summary>What is used when no platform was activated: nobody can sign in and nothing is kept.</summary>
	sealed class LocalPlatform : ISocialPlatform, ILocalUser
	{
		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			Console.WriteLine("Social: no platform is active; sign-in fails");
			if (callback != null)
				callback(false);
		}

		public bool authenticated { get { return false; } }
		public string userName { get { return ""; } }
		public string id { get { return ""; } }
		public bool underage { get { return false; } }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Console.WriteLine("Social: no platform is active; score " + score + " for " + board + " not reported");
			if (callback != null)
				callback(false);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("Social: no platform is active; progress " + progress + " for " + achievementID + " not reported");
			if (callback != null)
				callback(false);
		}

		public void LoadScores(string leaderboardID, Action<IScore[]> callback)
		{
			if (callback != null)
				callback(new IScore[0]);
		}

		public void ShowAchievementsUI()
		{
			Console.WriteLine("Social: no platform is active; no achievements to show");
		}

		public void ShowLeaderboardUI()
		{
			Console.WriteLine("Social: no platform is active; no leaderboards to show");
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	/// <summary>Routes every call to Social.Active.</summary>
	public static class Social
	{
		static ISocialPlatform active;

		/// <summary>The platform calls go to; a local one that signs nobody in until a platform is set.</summary>
		public static ISocialPlatform Active
		{
			get
			{
				if (active == null)
					active = new LocalPlatform();
				return active;
			}
			set { active = value; }
		}

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void LoadScores(string leaderboardID, Action<IScore[]> callback)
		{
			Active.LoadScores(leaderboardID, callback);
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}

		public static void ShowLeaderboardUI()
		{
			Active.ShowLeaderboardUI();
		}
	}
}
