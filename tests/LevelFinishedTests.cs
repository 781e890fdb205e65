/*
 * These tests drive the level-finished screen through the shared Session, Settings and Profile
 * singletons. Each test sets the session's level and time, then asks Screen for a panel, which
 * records LevelFinished as the loaded scene. It then builds the screen with
 * Scenes.LoadLevelFinished and checks its active panel, labels, grade, buttons and sounds. After
 * changing a setting, a test asks for the panel again and loads a fresh screen before checking.
 */
using System.Linq;
using LevelFinished;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Jobs 2 to 5: the level-finished screen, its grade, its ways out and its sounds.
/// </summary>
public class LevelFinishedTests : GameTest
{
	[Fact]
	public void ShowShowsOnlyItsPanelWithTheLevelOnEveryLabelAndItsGrade()
	{
		Session.Instance.CurrentLevel = 4;
		Session.Instance.CurrentLevelTime = 30;
		Screen.ShowLastLevelPass();
		Assert.Equal("LevelFinished", SceneManager.LoadedScene);

		var screen = Scenes.LoadLevelFinished();

		Assert.Same(screen.LastLevelPass, Scenes.ActivePanel(screen));
		Assert.All(screen.LevelLabels, label => Assert.Equal("Level 4", label.text));
		// At level 4 a time of 30 seconds earns two of three stars, shown as two asterisks and a
		// dash.
		Assert.Equal("**-", Scenes.Stars(screen));
	}

	/// <summary>
	/// At level 1 a slower time never earns a higher grade, and 61 seconds earns no grade at all.
	/// </summary>
	[Theory]
	[InlineData(25, 3)]
	[InlineData(40, 2)]
	[InlineData(60, 1)]
	[InlineData(61, 0)]
	public void TheGradeIsTheHighestWhoseTimeWasMet(float time, int grade)
	{
		Session.Instance.CurrentLevel = 1;
		Session.Instance.CurrentLevelTime = time;
		Assert.Equal(grade, GradeCalculator.CalculateForCurrent());
	}

	[Fact]
	public void TheLevelFailPanelOffersTheAdByChance()
	{
		Session.Instance.CurrentLevel = 1;
		// A chance of 1 always offers the ad and a chance of 0 never does, so the button's state
		// doesn't rest on a random draw.
		Settings.Instance.TimeHandicapOnFailChance = 1;
		Screen.ShowLevelFail();
		var offered = Scenes.LoadLevelFinished();
		Assert.Same(offered.LevelFail, Scenes.ActivePanel(offered));
		Assert.True(offered.WatchAdButton.interactable);

		Settings.Instance.TimeHandicapOnFailChance = 0;
		Screen.ShowLevelFail();
		Assert.False(Scenes.LoadLevelFinished().WatchAdButton.interactable);
	}

	[Fact]
	public void ButtonsAndTheBackKeyLeaveTheScreen()
	{
		Session.Instance.CurrentLevel = 3;
		Screen.ShowMiddleLevelFirstPass();
		var screen = Scenes.LoadLevelFinished();

		// Restart loads the scene named by the current level number. Next moves the session on to
		// level 4 and then loads that level's scene.
		screen.RestartClick();
		Assert.Equal("3", SceneManager.LoadedScene);
		screen.NextClick();
		Assert.Equal("4", SceneManager.LoadedScene);
		Assert.Equal(4, Session.Instance.CurrentLevel);
		screen.LevelSelectClick();
		Assert.Equal("LevelSelect", SceneManager.LoadedScene);

		// With the loaded scene cleared, Update is seen to leave the screen only on a frame where
		// Escape is down.
		SceneManager.LoadedScene = null;
		screen.Update();
		Assert.Null(SceneManager.LoadedScene);
		Input.KeysDown.Add(KeyCode.Escape);
		screen.Update();
		Assert.Equal("LevelSelect", SceneManager.LoadedScene);
	}

	[Fact]
	public void BackFromTheLastLevelAndTheSubsequentPassButtonShowTheSubsequentPassPanel()
	{
		Session.Instance.CurrentLevel = 20;
		Screen.ShowLastLevelPass();
		var last = Scenes.LoadLevelFinished();
		// At level 20, Escape on the last-level panel asks for the subsequent-pass panel, and the
		// next load shows that panel.
		Input.KeysDown.Add(KeyCode.Escape);
		last.Update();
		Input.KeysDown.Clear();
		var subsequent = Scenes.LoadLevelFinished();
		Assert.Same(subsequent.LevelSubsequentPass, Scenes.ActivePanel(subsequent));

		Screen.ShowMiddleLevelFirstPass();
		Scenes.LoadLevelFinished().LevelSubsequentPassClick();
		var clicked = Scenes.LoadLevelFinished();
		Assert.Same(clicked.LevelSubsequentPass, Scenes.ActivePanel(clicked));
	}

	[Fact]
	public void TheScreenFadesTheMusicInAndTheCatPurrsOnlyWithAudioOn()
	{
		Session.Instance.CurrentLevel = 1;
		Screen.ShowMiddleLevelFirstPass();
		var screen = Scenes.LoadLevelFinished();
		var player = AudioPlayer.Instance;
		Assert.True(player.MusicSource.isPlaying);
		Assert.Equal(0, player.MusicSource.volume);
		// A step of 0.75 seconds lifts the volume from 0 to 0.75, and the next step stops it at 1.
		// The fade adds one unit per second and never goes past full.
		Time.deltaTime = 0.75f;
		player.Update();
		Assert.Equal(0.75f, player.MusicSource.volume);
		player.Update();
		Assert.Equal(1, player.MusicSource.volume);

		var purrs = player.SoundSource.PlayedOnce.Count;
		screen.CatClick();
		Assert.Equal(purrs + 1, player.SoundSource.PlayedOnce.Count);
		Assert.Equal("Purr", player.SoundSource.PlayedOnce.Last().name);

		// With audio off, the cat gives no purr and FadeMusic doesn't restart the fade, so the
		// count and the volume of 1 both stay.
		Profile.Instance.Audio = false;
		screen.CatClick();
		AudioPlayer.FadeMusic();
		Assert.Equal(purrs + 1, player.SoundSource.PlayedOnce.Count);
		Assert.Equal(1, player.MusicSource.volume);
	}
}
