/*
 * Records every completion time per level and persists the whole set as indented JSON in the Times
 * file under the persistent data path. Instance loads it lazily and starts empty when the file
 * cannot be read. Unlike Profile, nothing is validated, and failures are only logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[Serializable]
public class TimeStats
{
	[Serializable]
	public class LevelTimeStats
	{
		public List<float> T = new List<float>();
	}

	private static TimeStats instance;

	public List<LevelTimeStats> Levels;

	public TimeStats()
	{
		Levels = new List<LevelTimeStats>();
	}

	public static TimeStats Instance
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

	public static void Initialize()
	{
		instance = Load();
		if (instance != null)
		{
			return;
		}
		instance = new TimeStats();
	}

	private static TimeStats Load()
	{
		try
		{
			var json = File.ReadAllText(GetFilePath());
			return JsonUtility.FromJson<TimeStats>(json);
		}
		catch (Exception e)
		{
			Debug.LogWarning(e);
		}
		return null;
	}

	private static void Save(TimeStats value)
	{
		try
		{
			File.WriteAllText(GetFilePath(), JsonUtility.ToJson(value, true));
		}
		catch (Exception e)
		{
			Debug.LogWarning(e);
		}
	}

	private static string GetFilePath()
	{
		return Path.Combine(Application.persistentDataPath, "Times");
	}

	public void RegisterTime(int level, float time)
	{
		// Level is 1-based. Missing entries are filled with empty lists, e.g. level 3 on an empty
		// set adds three entries and appends to Levels[2].
		level--;
		while (Levels.Count <= level)
		{
			Levels.Add(new LevelTimeStats());
		}
		Levels[level].T.Add(time);
		// Each registration rewrites the whole file.
		Save();
	}

	public void Save()
	{
		Save(this);
	}
}
