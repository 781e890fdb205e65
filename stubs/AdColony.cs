// Stand-in for the AdColony ad SDK, which is not here: it shows nothing and reports each ad of
// the configured zone watched to its end, unless a test's own call asked for another result.
using System;

/// <summary>
/// Shows the ads of one app's zone.
/// </summary>
public static class AdColony
{
	public enum Result
	{
		Watched,
		Skipped,
		Failed,
	}

	/// <summary>
	/// What the next ad reports; only a test sets it, and each ad sets it back to Watched.
	/// </summary>
	public static Result NextResult = Result.Watched;

	private static string configuredZone;

	/// <summary>
	/// Without an app, no zone serves ads.
	/// </summary>
	public static void Configure(string appId, string zoneId)
	{
		configuredZone = string.IsNullOrEmpty(appId) ? null : zoneId;
	}

	/// <summary>
	/// An ad of a zone that was not configured fails.
	/// </summary>
	public static void Show(string zoneId, Action<Result> finished)
	{
		var result = zoneId == configuredZone ? NextResult : Result.Failed;
		NextResult = Result.Watched;
		finished(result);
	}
}
