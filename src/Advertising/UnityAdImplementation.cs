using System;
using UnityEngine.Advertisements;

namespace Advertising
{
	/// <summary>
	/// The ads of the Unity network, which needs no settings of the game's own.
	/// </summary>
	public class UnityAdImplementation : IAdImplementation
	{
		public event Action Watched;
		public event Action Skipped;
		public event Action Failed;

		public void Show()
		{
			Advertisement.Show(result =>
				{
					switch (result)
					{
						case ShowResult.Finished:
							Watched();
							break;
						case ShowResult.Skipped:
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
