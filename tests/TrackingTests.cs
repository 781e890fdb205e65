/*
 * These tests call each Tracking method and check what reaches Halogen.Instance.Events and, for
 * LevelPassed, Analytics.Events. Each recorded entry pairs an event name with its parameters
 * written as JSON, in argument order.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Analytics;
using Xunit;

/// <summary>
/// Job 7: every Tracking event reaches its services with its parameters.
/// </summary>
public class TrackingTests : GameTest
{
	[Fact]
	public void EveryEventReachesHalogenWithItsParameters()
	{
		// The list is cleared first, so only this test's six events are compared, in the order
		// they were sent.
		Halogen.Instance.Events.Clear();
		Tracking.LevelStarted(1, 2);
		Tracking.RouletteStarted(3);
		Tracking.AdStarted(4);
		Tracking.AdFailed(5);
		Tracking.AdFinished(6);
		Tracking.InstantHandicapAccepted(7);

		Assert.Equal(new[]
			{
				Event("LevelStarted", "{\"Level\":1,\"Bonus\":2}"),
				Event("RouletteStarted", "{\"Level\":3}"),
				Event("AdStarted", "{\"Level\":4}"),
				Event("AdFailed", "{\"Level\":5}"),
				Event("AdFinished", "{\"Level\":6}"),
				Event("InstantHandicapAccepted", "{\"Level\":7}"),
			}, Halogen.Instance.Events);
	}

	[Fact]
	public void LevelPassedReachesBothServicesAndLevelFailedSendsItsReasonByName()
	{
		Tracking.LevelPassed(2, 1, 12.5f);
		Tracking.LevelFailed(3, 0, FailReason.Detector);

		// Analytics receives a dictionary keyed by parameter name, and its values keep their
		// types: int for Level and Bonus, float for Spent.
		var unity = Analytics.Events.Last();
		Assert.Equal("LevelPassed", unity.Key);
		Assert.Equal(new object[] { 2, 1, 12.5f }, new[] { "Level", "Bonus", "Spent" }.Select(key => unity.Value[key]));
		// FailReason.Detector arrives as the string Detector. Only the last two recorded events
		// are compared, so anything sent earlier doesn't count.
		Assert.Equal(new[]
			{
				Event("LevelPassed", "{\"Level\":2,\"Bonus\":1,\"Spent\":12.5}"),
				Event("LevelFailed", "{\"Level\":3,\"Bonus\":0,\"Reason\":\"Detector\"}"),
			}, Halogen.Instance.Events.Skip(Halogen.Instance.Events.Count - 2));
	}

	private static KeyValuePair<string, string> Event(string name, string parameters)
	{
		return new KeyValuePair<string, string>(name, parameters);
	}
}
