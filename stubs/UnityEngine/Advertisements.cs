// Stand-in for the Unity Ads SDK, which is not here: it shows nothing and reports each ad watched
// to its end, unless a test's own call asked for another result.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished,
	}

	/// <summary>
	/// Shows an ad and reports how it ended.
	/// </summary>
	public static class Advertisement
	{
		/// <summary>
		/// What the next ad reports; only a test sets it, and each ad sets it back to Finished.
		/// </summary>
		public static ShowResult NextResult = ShowResult.Finished;

		public static void Show(Action<ShowResult> resultCallback)
		{
			var result = NextResult;
			NextResult = ShowResult.Finished;
			resultCallback(result);
		}
	}
}
