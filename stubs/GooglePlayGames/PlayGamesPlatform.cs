// Stand-in for Google Play Games, the sign-in and achievements service: sign-in succeeds locally,
// and achievements, their increments and the leaderboard's best score are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static PlayGamesPlatform Instance { get; private set; }
		public bool authenticated;
		public readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		public readonly Dictionary<string, int> steps = new Dictionary<string, int>();
		public readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();

		public static PlayGamesPlatform Activate()
		{
			Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser => this;

		/// <summary>
		/// The callback gets true at once, whatever happens. The real platform can answer false.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (authenticated)
			{
				this.progress.TryGetValue(achievementID, out double old);
				this.progress[achievementID] = Math.Max(old, progress);
			}
			callback(authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated)
			{
				bestScores.TryGetValue(board, out long best);
				bestScores[board] = Math.Max(best, score);
			}
			callback(authenticated);
		}

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			if (authenticated)
			{
				this.steps.TryGetValue(achievementID, out int old);
				this.steps[achievementID] = old + steps;
			}
			callback(authenticated);
		}

		/// <summary>
		/// This prints the best score, where the real platform opens its leaderboard screen.
		/// </summary>
		public void ShowLeaderboardUI(string board)
		{
			bestScores.TryGetValue(board, out long best);
			Console.WriteLine("leaderboard " + board + ": " + best);
		}

		public void ShowAchievementsUI()
		{
			Console.WriteLine("achievements:");
			foreach (KeyValuePair<string, double> achievement in progress)
				Console.WriteLine("  " + achievement.Key + " " + achievement.Value + "%");
			foreach (KeyValuePair<string, int> achievement in steps)
				Console.WriteLine("  " + achievement.Key + " " + achievement.Value + " steps");
		}
	}
}
