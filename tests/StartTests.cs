/*
 * Loading the splash replaces the in-memory state with what is on disk, which here is the
 * defaults. The main menu loads only when the state named Animation exits, driven here through
 * StateReporter's enter and exit callbacks.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Job 1: the splash loads the saved state and moves to the main menu.
/// </summary>
public class StartTests : GameTest
{
	[Fact]
	public void SplashLoadsTheDefaultProfileAndLoadsTheMainMenuWhenItsAnimationExits()
	{
		Profile.Instance.LastOpenLevel = 5;
		TimeStats.Instance.RegisterTime(1, 10);
		// RegisterTime has just written the Times file, so the test deletes it and the splash
		// finds no saved times.
		File.Delete(Path.Combine(Application.persistentDataPath, "Times"));

		var splash = Scenes.LoadSplash();

		Assert.Equal(1, Profile.Instance.LastOpenLevel);
		Assert.Equal(Settings.Instance.NumberOfLevels + 1, Profile.Instance.LevelGrades.Length);
		Assert.Empty(TimeStats.Instance.Levels);

		var reporter = ScriptableObject.CreateInstance<StateReporter>();
		var animator = splash.GetComponent<Animator>();
		reporter.OnStateEnter(animator, State("Animation"), 0);
		// Exiting any other state, here Intro, loads no scene.
		reporter.OnStateExit(animator, State("Intro"), 0);
		Assert.Null(SceneManager.LoadedScene);
		reporter.OnStateExit(animator, State("Animation"), 0);
		Assert.Equal("MainMenu", SceneManager.LoadedScene);
	}

	private static AnimatorStateInfo State(string name)
	{
		// Only the short name hash is filled in, and the other fields keep their defaults.
		return new AnimatorStateInfo { shortNameHash = Animator.StringToHash(name) };
	}
}
