// Stand-in for the Unity engine: Social, the sign-in platform; the local user comes from the setting ILS_GOOGLE_USER, achievements are kept per user.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		string userName { get; }
		string id { get; }
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public string userName { get; private set; } = "";
			public string id { get; private set; } = "";
			public bool authenticated { get; private set; }
			public void Authenticate(Action<bool> callback)
			{
				string sz = Environment.GetEnvironmentVariable("ILS_GOOGLE_USER");
				authenticated = !string.IsNullOrEmpty(sz);
				id = userName = sz ?? "";
				callback(authenticated);
			}
		}

		static readonly Dictionary<string, double> s_mapProgress = new Dictionary<string, double>();
		public static ILocalUser localUser { get; } = new LocalUser();
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (localUser.authenticated) s_mapProgress[localUser.id + " " + achievementID] = progress;
			callback?.Invoke(localUser.authenticated);
		}
		/// <summary>
		/// Logs the current user's achievement progress rather than opening a UI, unlike Unity.
		/// </summary>
		public static void ShowAchievementsUI() { Debug.Log("Achievements: " + string.Join(", ", s_mapProgress.Where(p => p.Key.StartsWith(localUser.id + " ")).Select(p => p.Key.Substring(localUser.id.Length + 1) + " " + p.Value))); }
	}
}
