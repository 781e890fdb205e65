using System.Linq;
using Advertising;
using LevelFinished;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scenes that src/ loads, which are not written: creates each
/// scene's objects and calls their Awake or Start. The tests build their scenes here too.
/// </summary>
public static class Scenes
{
	public static Splash LoadSplash()
	{
		var holder = new GameObject("Splash");
		holder.AddComponent<Animator>();
		var splash = holder.AddComponent<Splash>();
		splash.Awake();
		return splash;
	}

	/// <summary>
	/// Every panel starts hidden; two labels and one grade of three stars stand for the panels'
	/// own.
	/// </summary>
	public static Screen LoadLevelFinished()
	{
		var screen = new GameObject("Screen").AddComponent<Screen>();
		screen.TimeHandicap = new GameObject("TimeHandicap");
		screen.TimeHandicapSuccess = new GameObject("TimeHandicapSuccess");
		screen.TimeHandicapFail = new GameObject("TimeHandicapFail");
		screen.LevelFail = new GameObject("LevelFail");
		screen.MiddleLevelFirstPass = new GameObject("MiddleLevelFirstPass");
		screen.LevelSubsequentPass = new GameObject("LevelSubsequentPass");
		screen.LastLevelPass = new GameObject("LastLevelPass");
		foreach (var panel in Panels(screen))
		{
			panel.SetActive(false);
		}
		screen.LevelLabels = new[] { new GameObject("Label").AddComponent<Text>(), new GameObject("Label").AddComponent<Text>() };
		var grade = new GameObject("Grade").AddComponent<LevelGrade>();
		grade.Stars = new[] { Star(), Star(), Star() };
		screen.LevelGrades = new[] { grade };
		screen.WatchAdButton = new GameObject("WatchAd").AddComponent<Button>();
		screen.Awake();
		return screen;
	}

	public static AdPlayer LoadAdPlayer()
	{
		var player = new GameObject("AdPlayer").AddComponent<AdPlayer>();
		player.Start();
		return player;
	}

	/// <summary>
	/// The one panel shown; throws unless exactly one is.
	/// </summary>
	public static GameObject ActivePanel(Screen screen)
	{
		return Panels(screen).Single(panel => panel.activeSelf);
	}

	private static GameObject[] Panels(Screen screen)
	{
		return new[] { screen.TimeHandicap, screen.TimeHandicapSuccess, screen.TimeHandicapFail, screen.LevelFail, screen.MiddleLevelFirstPass, screen.LevelSubsequentPass, screen.LastLevelPass };
	}

	/// <summary>
	/// The stars of the grade as the player sees them, e.g. "**-" for 2 of 3.
	/// </summary>
	public static string Stars(Screen screen)
	{
		var stars = "";
		foreach (var star in screen.LevelGrades[0].Stars)
		{
			stars += star.GetComponent<Image>().color.Equals(star.OnColor) ? "*" : "-";
		}
		return stars;
	}

	private static Star Star()
	{
		var holder = new GameObject("Star");
		holder.AddComponent<Image>();
		var star = holder.AddComponent<Star>();
		star.OnColor = new Color(1, 0.8f, 0, 1);
		star.OffColor = new Color(0.3f, 0.3f, 0.3f, 1);
		return star;
	}
}
