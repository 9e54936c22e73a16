// Stand-ins for the sign-in and social plugins (Facebook, Play Games services) and the plugin
// kit's helpers (Prime31.Utils, P31Error): no account or server is reached. Each call prints
// itself; a login, a permission request and a sign-in succeed on a later frame, a post completes.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			if (obj is IEnumerable list && !(obj is string))
				foreach (object item in list) Console.WriteLine(item);
			else Console.WriteLine(obj);
		}
	}
}

public class P31Error { }

public enum FacebookSessionDefaultAudience { Everyone }

public static class FacebookAndroid
{
	static bool session;
	static readonly List<string> permissions = new List<string>();

	internal static void Reset() { session = false; permissions.Clear(); }

	public static void init(bool printDebug) { Console.WriteLine("Facebook.init"); }
	public static bool isSessionValid() { return session; }
	public static List<string> getSessionPermissions() { return new List<string>(permissions); }

	public static void loginWithReadPermissions(string[] wanted)
	{
		Console.WriteLine("Facebook.login " + string.Join(", ", wanted));
		// The login always succeeds on the next frame and grants every permission asked for,
		// whereas Facebook shows its login dialog, where the player may decline or cancel.
		Engine.Later(() => { session = true; permissions.AddRange(wanted); FacebookManager.Opened(); });
	}

	public static void reauthorizeWithPublishPermissions(string[] wanted, FacebookSessionDefaultAudience audience)
	{
		Console.WriteLine("Facebook.reauthorize " + string.Join(", ", wanted));
		Engine.Later(() => { permissions.AddRange(wanted); FacebookManager.Reauthorized(); });
	}
}

public static class FacebookManager
{
	public static event Action sessionOpenedEvent;
	public static event Action reauthorizationSucceededEvent;
	public static event Action<Dictionary<string, object>> shareDialogSucceededEvent;
	public static event Action<P31Error> shareDialogFailedEvent;
	internal static void Opened() { if (sessionOpenedEvent != null) sessionOpenedEvent(); }
	internal static void Reauthorized() { if (reauthorizationSucceededEvent != null) reauthorizationSucceededEvent(); }
}

public class Facebook
{
	public static readonly Facebook instance = new Facebook();

	public void postMessageWithLinkAndLinkToImage(string message, string link, string linkName, string linkToImage, string caption, Action<string, object> completionHandler)
	{
		Console.WriteLine("Facebook.post " + message + " " + link);
		Engine.Later(() => completionHandler(null, "posted"));
	}
}

public static class PlayGameServices
{
	static bool signedIn;

	internal static void Reset() { signedIn = false; }

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews) { Console.WriteLine("PlayGames.init"); }
	public static bool isSignedIn() { return signedIn; }
	public static void showLeaderboard(string leaderboardId) { Console.WriteLine("PlayGames.showLeaderboard " + leaderboardId); }
	public static void showAchievements() { Console.WriteLine("PlayGames.showAchievements"); }
	public static void submitScore(string leaderboardId, long score) { Console.WriteLine("PlayGames.submitScore " + leaderboardId + " " + score); }
	public static void unlockAchievement(string achievementId, bool showsCompletionNotification) { Console.WriteLine("PlayGames.unlockAchievement " + achievementId); }

	public static void authenticate()
	{
		Console.WriteLine("PlayGames.authenticate");
		// Sign-in always succeeds on the next frame, whereas Play Games services can fail or be
		// cancelled by the player.
		Engine.Later(() => { signedIn = true; GPGManager.Authenticated("signed in"); });
	}
}

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;
	internal static void Authenticated(string param) { if (authenticationSucceededEvent != null) authenticationSucceededEvent(param); }
}
