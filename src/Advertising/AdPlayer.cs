using System;
using System.Collections.Generic;
using UnityEngine;

namespace Advertising
{
	/// <summary>
	/// The AdPlayer scene's script. It shows one ad, trying the networks in AdNetwork's order
	/// while they fail, and reports through Watched, or SkippedOrFailed when the ad was skipped
	/// or every network failed.
	/// </summary>
	public class AdPlayer : MonoBehaviour
	{
		/// <summary>
		/// Set by the screen that loads this scene, since static fields outlive the scene change.
		/// </summary>
		public static Action Watched;
		public static Action SkippedOrFailed;

		public void Start()
		{
			var networks = new List<IAdImplementation>();
			networks.Add(new UnityAdImplementation());
			var adColony = AdColonyAdImplementation.StoreSettings();
			if (adColony.Enabled)
			{
				networks.Add(new AdColonyAdImplementation(adColony));
			}

			Show(networks, 0);
		}

		private static void Show(List<IAdImplementation> networks, int index)
		{
			if (index == networks.Count)
			{
				SkippedOrFailed();
				return;
			}

			var network = networks[index];
			network.Watched += Watched;
			network.Skipped += SkippedOrFailed;
			network.Failed += () => Show(networks, index + 1);
			if (!Settings.Instance.DeveloperMode)
			{
				network.Show();
				return;
			}

			// Developer mode shows nothing: the first network fails with DeveloperAdFailChance1,
			// the second with DeveloperAdFailChance2.
			var failChance = index == 0 ? Settings.Instance.DeveloperAdFailChance1 : Settings.Instance.DeveloperAdFailChance2;
			if (UnityEngine.Random.Range(0f, 1f) < failChance)
			{
				Show(networks, index + 1);
			}
			else
			{
				Watched();
			}
		}
	}
}
