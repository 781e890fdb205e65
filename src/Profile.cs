/*
 * Persists player progress as compact JSON in the Profile file under the persistent data path.
 * Instance loads it lazily. A file that cannot be read, or whose per-level arrays do not fit the
 * current level count, is replaced by a default profile, and resetInvoked reports that. The
 * default stays in memory until Save is called, and Save and Load failures are only logged.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class Profile
{
	private static Profile instance;

	public int LastOpenLevel;
	public int[] LevelTimeBonuses;
	public int[] LevelGrades;
	public int RouletteSpins;
	public bool Audio;
	public bool LevelFailedSpinAdvertisingHintShown;
	public bool LevelFailedInstantHandicapHintShown;
	public bool LevelFailedAdHandicapHintShown;
	public bool LevelFailedCatHintShown;

	public Profile()
	{
		LastOpenLevel = 1;
		// Arrays are indexed by level number, so they get NumberOfLevels + 1 slots, with slot 0
		// marked -1; with 20 levels, indices 1 to 20 are used.
		LevelTimeBonuses = new int[Settings.Instance.NumberOfLevels + 1];
		LevelTimeBonuses[0] = -1;
		LevelGrades = new int[Settings.Instance.NumberOfLevels + 1];
		LevelGrades[0] = -1;
		RouletteSpins = 0;
		Audio = true;
		LevelFailedSpinAdvertisingHintShown = false;
		LevelFailedInstantHandicapHintShown = false;
		LevelFailedAdHandicapHintShown = false;
		LevelFailedCatHintShown = false;
	}

	public static Profile Instance
	{
		get
		{
			if (instance == null)
			{
				Initialize();
			}
			return instance;
		}
	}

	/// <summary>
	/// Replaces any current instance, so changes not yet saved are lost.
	/// </summary>
	public static void Initialize(out bool resetInvoked)
	{
		resetInvoked = false;
		instance = Load();
		if (instance != null)
		{
			return;
		}
		resetInvoked = true;
		instance = new Profile();
	}

	public static void Initialize()
	{
		bool resetInvoked;
		Initialize(out resetInvoked);
	}

	private static Profile Load()
	{
		try
		{
			var json = File.ReadAllText(GetProfileFilePath());
			var result = JsonUtility.FromJson<Profile>(json);
			bool check = true;
			// Each array must have exactly NumberOfLevels + 1 entries and reach LastOpenLevel.
			// With 20 levels, a saved 21-entry array passes and a 16-entry one fails.
			check &= result.LevelTimeBonuses.Length >= result.LastOpenLevel + 1;
			check &= result.LevelTimeBonuses.Length == Settings.Instance.NumberOfLevels + 1;
			check &= result.LevelGrades.Length >= result.LastOpenLevel + 1;
			check &= result.LevelGrades.Length == Settings.Instance.NumberOfLevels + 1;
			if (!check)
			{
				Debug.Log("Profile check failed!");
				return null;
			}
			return result;
		}
		catch (Exception e)
		{
			Debug.LogWarning(e);
		}
		return null;
	}

	private static void Save(Profile value)
	{
		try
		{
			File.WriteAllText(GetProfileFilePath(), JsonUtility.ToJson(value));
		}
		catch (Exception e)
		{
			Debug.LogWarning(e);
		}
	}

	private static string GetProfileFilePath()
	{
		return Path.Combine(Application.persistentDataPath, "Profile");
	}

	public void Save()
	{
		Save(this);
	}
}
