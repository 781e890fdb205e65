/*
 * Reports gameplay events for analytics. Each method builds a dictionary JsonNode keyed Level,
 * plus Bonus, Reason or Spent where given, and passes it with the event name and true to
 * Halogen.Instance.Register. LevelPassed is the only event that is also sent to Unity Analytics
 * through Analytics.CustomEvent, using a plain dictionary with the same keys.
 */
using System.Collections.Generic;
using SolvaTia;
using UnityEngine.Analytics;

public static class Tracking
{
	public static void LevelStarted(int level, int timeBonus)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		parameters["Bonus"] = timeBonus;
		Halogen.Instance.Register("LevelStarted", parameters, true);
	}

	public static void LevelPassed(int level, int timeBonus, float time)
	{
		// Sends the Unity Analytics copy first and the Halogen one second.
		LevelPassedUnity(level, timeBonus, time);
		LevelPassedHalogen(level, timeBonus, time);
	}

	public static void LevelFailed(int level, int timeBonus, FailReason reason)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		parameters["Bonus"] = timeBonus;
		// The enum's name is sent, e.g. "Detector" rather than 1.
		parameters["Reason"] = reason.ToString();
		Halogen.Instance.Register("LevelFailed", parameters, true);
	}

	public static void RouletteStarted(int level)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		Halogen.Instance.Register("RouletteStarted", parameters, true);
	}

	public static void AdStarted(int level)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		Halogen.Instance.Register("AdStarted", parameters, true);
	}

	public static void AdFailed(int level)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		Halogen.Instance.Register("AdFailed", parameters, true);
	}

	public static void AdFinished(int level)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		Halogen.Instance.Register("AdFinished", parameters, true);
	}

	public static void InstantHandicapAccepted(int level)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		Halogen.Instance.Register("InstantHandicapAccepted", parameters, true);
	}

	private static void LevelPassedUnity(int level, int timeBonus, float time)
	{
		// The capacity of 1 is only a starting size; the dictionary grows to hold all three keys.
		var parameters = new Dictionary<string, object>(1);
		parameters["Level"] = level;
		parameters["Bonus"] = timeBonus;
		parameters["Spent"] = time;
		Analytics.CustomEvent("LevelPassed", parameters);
	}

	private static void LevelPassedHalogen(int level, int timeBonus, float time)
	{
		var parameters = new JsonNode(NodeType.Dictionary);
		parameters["Level"] = level;
		parameters["Bonus"] = timeBonus;
		parameters["Spent"] = time;
		Halogen.Instance.Register("LevelPassed", parameters, true);
	}
}
