// Stand-in for the Prime31 analytics (Flurry) and Play Games plug-ins: no service is reached; each
// call prints what it was given, and sign-in succeeds when asked.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
	public static class FlurryAnalytics
	{
		public static void setContinueSessionMillis(long milliseconds) { Console.WriteLine("analytics: continue session " + milliseconds); }
		public static void startSession(string apiKey, bool enableCrashReporting) { Console.WriteLine("analytics: start session " + apiKey); }
		public static void logEvent(string eventName, bool isTimed = false) { Console.WriteLine("analytics: " + eventName); }

		public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed = false)
		{
			Console.WriteLine("analytics: " + eventName + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
		}
	}

	public static class PlayGameServices
	{
		static bool signedIn;

		public static void authenticate()
		{
			// Sign-in here succeeds at once and never fails; the real plug-in signs in through
			// Google Play Games, where sign-in can fail or be cancelled.
			signedIn = true;
			Console.WriteLine("play games: signed in");
		}

		public static bool isSignedIn() { return signedIn; }
		public static void showAchievements() { Console.WriteLine("play games: achievements shown"); }
		public static void showLeaderboards() { Console.WriteLine("play games: leaderboards shown"); }
		public static void submitScore(string leaderboardId, long score, string scoreTag) { Console.WriteLine("play games: score " + score + " to " + leaderboardId); }
		public static void unlockAchievement(string achievementId, bool showsCompletionNotification) { Console.WriteLine("play games: unlocked " + achievementId); }
	}
}
