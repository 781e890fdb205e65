/*
 * Declares the ad networks, a serializable AdColony configuration with its enable switch and IDs,
 * and the contract for an ad implementation: Show plus Watched, Skipped and Failed events.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

namespace Advertising
{
	public enum AdNetwork
	{
		Unity,
		AdColony,
	}

	[Serializable]
	public struct AdColonySettings
	{
		public bool Enabled;

		public string AppID;
		public string ZoneID;
	}

	public interface IAdImplementation
	{
		event Action Watched;
		event Action Skipped;
		event Action Failed;

		void Show();
	}
}
