// Stand-in for the Halogen analytics service, which is not here: it records and logs each event
// with its parameters' JSON and sends nothing.
using System.Collections.Generic;
using SolvaTia;
using UnityEngine;

/// <summary>
/// Keeps every event registered, in order, with its parameters' JSON as it was when registered.
/// </summary>
public class Halogen
{
	public static readonly Halogen Instance = new Halogen();

	public readonly List<KeyValuePair<string, string>> Events = new List<KeyValuePair<string, string>>();

	public void Register(string eventName, JsonNode parameters, bool flag)
	{
		Events.Add(new KeyValuePair<string, string>(eventName, parameters.ToString()));
		Debug.Log("Halogen: " + eventName + " " + parameters);
	}
}
