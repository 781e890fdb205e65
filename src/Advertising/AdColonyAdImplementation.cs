using System;

namespace Advertising
{
	/// <summary>
	/// The ads of the AdColony network, from the app and zone of the store's AdColonySettings.
	/// </summary>
	public class AdColonyAdImplementation : IAdImplementation
	{
		private readonly AdColonySettings settings;

		public event Action Watched;
		public event Action Skipped;
		public event Action Failed;

		public AdColonyAdImplementation(AdColonySettings settings)
		{
			this.settings = settings;
			AdColony.Configure(settings.AppID, settings.ZoneID);
		}

		/// <summary>
		/// iOS builds have their own settings; Android builds take those of Settings.AndroidStore.
		/// </summary>
		public static AdColonySettings StoreSettings()
		{
#if UNITY_IOS
			return Settings.Instance.AdColonyIOS;
#else
			return Settings.Instance.AndroidStore == AndroidStore.Amazon ? Settings.Instance.AdColonyAmazon : Settings.Instance.AdColonyGooglePlay;
#endif
		}

		public void Show()
		{
			AdColony.Show(settings.ZoneID, result =>
				{
					switch (result)
					{
						case AdColony.Result.Watched:
							Watched();
							break;
						case AdColony.Result.Skipped:
							Skipped();
							break;
						default:
							Failed();
							break;
					}
				});
		}
	}
}
