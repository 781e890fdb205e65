using System.Linq;
using Advertising;
using LevelFinished;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Job 6: an ad watched from the level-fail panel earns a time bonus; one skipped or failed does
/// not.
/// </summary>
public class AdTests : GameTest
{
	public AdTests()
	{
		Settings.Instance.DeveloperMode = false;
		Settings.Instance.AndroidStore = AndroidStore.Google;
		// An app ID and this zone make the AdColony stub report its NextResult instead of failing.
		Settings.Instance.AdColonyGooglePlay = new AdColonySettings { Enabled = true, AppID = "app", ZoneID = "zone" };
		Halogen.Instance.Events.Clear();
	}

	[Fact]
	public void AWatchedAdEarnsASavedTimeBonus()
	{
		var panel = WatchAdOnLevel(2);

		Assert.Equal("TimeHandicapSuccess", panel);
		// Reloads the saved profile, so the bonus must have been written to disk.
		Profile.Initialize();
		Assert.Equal(1, Profile.Instance.LevelTimeBonuses[2]);
		Assert.Equal(new[] { "AdStarted", "AdFinished" }, Halogen.Instance.Events.Select(e => e.Key));
	}

	[Fact]
	public void ASkippedAdEarnsNothingAndTriesNoOtherNetwork()
	{
		Advertisement.NextResult = ShowResult.Skipped;
		// Had AdColony been tried it would succeed, so the fail panel shows the skip ended the
		// attempt.
		AdColony.NextResult = AdColony.Result.Watched;

		Assert.Equal("TimeHandicapFail", WatchAdOnLevel(2));
		Assert.Equal(0, Profile.Instance.LevelTimeBonuses[2]);
		Assert.Equal(new[] { "AdStarted", "AdFailed" }, Halogen.Instance.Events.Select(e => e.Key));
	}

	[Fact]
	public void AFailedNetworkHandsOnToTheNextAndFailsWhenEveryOneFailed()
	{
		Advertisement.NextResult = ShowResult.Failed;
		Assert.Equal("TimeHandicapSuccess", WatchAdOnLevel(3));

		Advertisement.NextResult = ShowResult.Failed;
		AdColony.NextResult = AdColony.Result.Failed;
		Assert.Equal("TimeHandicapFail", WatchAdOnLevel(3));
		// The second attempt, which failed, leaves the first bonus at 1.
		Assert.Equal(1, Profile.Instance.LevelTimeBonuses[3]);
	}

	[Fact]
	public void DeveloperModeShowsNothingAndFailsEachNetworkByItsOwnChance()
	{
		Settings.Instance.DeveloperMode = true;
		Settings.Instance.DeveloperAdFailChance1 = 1;
		Settings.Instance.DeveloperAdFailChance2 = 0;
		// Stays unconsumed while developer mode shows no ad, as the later assertion checks; it is
		// reset at the end because the field is static.
		Advertisement.NextResult = ShowResult.Skipped;
		Assert.Equal("TimeHandicapSuccess", WatchAdOnLevel(1));

		Settings.Instance.DeveloperAdFailChance2 = 1;
		Assert.Equal("TimeHandicapFail", WatchAdOnLevel(1));
		Assert.Equal(ShowResult.Skipped, Advertisement.NextResult);
		Advertisement.NextResult = ShowResult.Finished;
	}

	/// <summary>
	/// From the level-fail panel through the AdPlayer scene; returns the panel shown after.
	/// </summary>
	private static string WatchAdOnLevel(int level)
	{
		Session.Instance.CurrentLevel = level;
		Screen.ShowLevelFail();
		Scenes.LoadLevelFinished().WatchAdClick();
		Assert.Equal("AdPlayer", SceneManager.LoadedScene);
		// Start picks the networks and reports the result before returning, so the next screen
		// sees it.
		Scenes.LoadAdPlayer();
		return Scenes.ActivePanel(Scenes.LoadLevelFinished()).name;
	}
}
