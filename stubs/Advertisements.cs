// Stands in for the Unity engine's ads service, which plays no ad: Show records the placement
// asked for and reports Failed, or the result that a test has set, through resultCallback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static string gameId;
		public static string placementShown;
		// Only a test sets this.
		public static ShowResult result = ShowResult.Failed;

		public static void Initialize(string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			placementShown = placementId;
			if (options.resultCallback != null)
				options.resultCallback(result);
		}

		internal static void Reset()
		{
			gameId = null;
			placementShown = null;
			result = ShowResult.Failed;
		}
	}
}
