/*
 * These tests round-trip the Profile, the time statistics and the Playback log through the empty
 * temporary folder GameTest sets up. Each is checked by saving, then reinitializing or reading the
 * file back.
 */
using System.IO;
using Playback;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 8 to 10: the profile, the time statistics and the playback log saved as JSON.
/// </summary>
public class SavedFileTests : GameTest
{
	[Fact]
	public void TheProfileLoadsBackUnlessItsFileIsUnreadableOrDoesNotMatchTheLevels()
	{
		var path = Path.Combine(Application.persistentDataPath, "Profile");
		Profile.Instance.LastOpenLevel = 7;
		Profile.Instance.LevelGrades[6] = 2;
		Profile.Instance.Save();
		Profile.Initialize();
		Assert.Equal(7, Profile.Instance.LastOpenLevel);
		Assert.Equal(2, Profile.Instance.LevelGrades[6]);

		// A cut-off file falls back to the default profile, where only level 1 is open. A grade
		// array of the wrong length does the same.
		File.WriteAllText(path, "{");
		Profile.Initialize();
		Assert.Equal(1, Profile.Instance.LastOpenLevel);

		// Five grades don't match the NumberOfLevels + 1 grades the profile holds.
		var mismatched = new Profile();
		mismatched.LastOpenLevel = 7;
		mismatched.LevelGrades = new int[5];
		mismatched.Save();
		Profile.Initialize();
		Assert.Equal(1, Profile.Instance.LastOpenLevel);
	}

	[Fact]
	public void EveryLevelTimeIsRegisteredPaddingTheLevelsBeforeAndSaved()
	{
		TimeStats.Instance.RegisterTime(3, 12.5f);
		TimeStats.Instance.RegisterTime(3, 10);

		// Initialize reloads the statistics from the file. Registering level 3 padded levels 1 and
		// 2 with empty lists, so index 2 holds both of level 3's times, in the order given.
		TimeStats.Initialize();
		Assert.Equal(3, TimeStats.Instance.Levels.Count);
		Assert.Empty(TimeStats.Instance.Levels[0].T);
		Assert.Equal(new[] { 12.5f, 10 }, TimeStats.Instance.Levels[2].T);
	}

	[Fact]
	public void ThePlaybackLogHoldsEventsResetsAndSaves()
	{
		Log.Reset();
		var pointerUp = new TimedEvent { Time = 1.5f, Event = new Playback.Event { Type = Playback.EventType.PointerUp, Position = new Vector2(2, 3) } };
		Log.Instance.Events.Add(pointerUp);
		Log.Save();

		var saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "Playback"));
		// The saved JSON has line breaks and reads back through JsonUtility to the same single
		// event.
		Assert.Contains("\n", saved);
		Assert.Equal(new[] { pointerUp }, JsonUtility.FromJson<Log>(saved).Events);

		Log.Reset();
		Assert.Empty(Log.Instance.Events);

		// A folder that can't be written to is only logged.
		Application.persistentDataPath = Path.Combine(Application.persistentDataPath, "missing");
		Log.Save();
	}
}
