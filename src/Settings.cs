/*
 * Game-wide tuning asset loaded lazily through Resources under DefaultSettings. The asset must sit
 * in a Resources folder under that name; otherwise Instance stays null and loading is tried again
 * on every access.
 */
using System;
using Advertising;
using UnityEngine;

[CreateAssetMenu]
public class Settings : ScriptableObject
{
	public const string ResourcePath = "DefaultSettings";

	/// <summary>
	/// Profile sizes its per-level arrays to this value plus one and discards saved profiles of any
	/// other length, so changing it resets saved progress on the next load.
	/// </summary>
	public int NumberOfLevels;
	public float InitialTime;
	public LevelSettings[] LevelSettings;
	public float CoinTimeIncrease;

	public float HookGrowthSpeed;
	public float HookLength;
	public float HookNominalDistance;
	public float HookFrequency;
	public float HookDampingRatio;

	public Gradient BackColor;
	public float BackColorMinTime;
	public float BackColorMaxTime;

	public Gradient TimeLeftColor;
	public float TimeLeftColorMinTime;
	public float TimeLeftColorMaxTime;
	public AnimationCurve TimeLeftScale;

	public float CollisionSoundVelosity;

	public RouletteChances[] RouletteChances;

	/// <summary>
	/// Chance, from 0 to 1, that the level-fail panel offers an ad for a time bonus.
	/// </summary>
	public float TimeHandicapOnFailChance;

	public AndroidStore AndroidStore;
	public AdColonySettings AdColonyIOS;
	public AdColonySettings AdColonyGooglePlay;
	public AdColonySettings AdColonyAmazon;

	public bool DeveloperMode;
	public float DeveloperAdFailChance1;
	public float DeveloperAdFailChance2;

	private static Settings instance;

	public static Settings Instance
	{
		get
		{
			if (instance == null)
			{
				instance = Resources.Load<Settings>(ResourcePath);
			}
			return instance;
		}
	}
}

[Serializable]
public struct LevelSettings
{
	public float Grade1Time;
	public float Grade2Time;
	public float Grade3Time;
}
