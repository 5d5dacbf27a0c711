// Stand-in for the Google Play Games plug-in, which reaches no service: activated, it is Social.Active,
// signs a local player in, keeps each achievement's progress for the run and prints what its screens
// would show.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		static PlayGamesPlatform instance;
		PlayGamesClientConfiguration configuration;
		readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		bool signedIn;

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) {
			instance = new PlayGamesPlatform();
			instance.configuration = configuration;
		}

		public static PlayGamesPlatform Activate() {
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return signedIn; } }

		public void Authenticate(Action<bool> callback) {
			signedIn = true;
			Console.WriteLine("Play Games: the local player is signed in");
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			achievements[achievementID] = progress;
			callback(true);
		}

		public void ShowAchievementsUI() {
			Console.WriteLine("Play Games achievements:");
			foreach (KeyValuePair<string, double> a in achievements) {
				Console.WriteLine(a.Key + " " + a.Value + "%");
			}
		}

		// Nothing in this code posts a score.
		public void ShowLeaderboardUI() {
			Console.WriteLine("Play Games leaderboard: no scores");
		}
	}
}
