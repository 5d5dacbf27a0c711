// Stand-in for Unity's Social API: each call goes to Social.Active. Until another platform is
// activated, Active is the local one, on which nobody is signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ShowLeaderboardUI();
		void ShowAchievementsUI();
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}

	public class Local : ISocialPlatform, ILocalUser {
		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return false; } }

		/// <summary>
		/// Always refuses here, whereas Unity's local platform signs a local user in and reports
		/// success.
		/// </summary>
		public void Authenticate(Action<bool> callback) {
			callback(false);
		}

		public void ShowLeaderboardUI() {
		}

		public void ShowAchievementsUI() {
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			callback(false);
		}
	}
}

namespace UnityEngine {
	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ShowLeaderboardUI() {
			Active.ShowLeaderboardUI();
		}

		public static void ShowAchievementsUI() {
			Active.ShowAchievementsUI();
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}
	}
}
