/*
 * Serializable spin count with three chance values, stored as an array in Settings.
 */
using System;

[Serializable]
public class RouletteChances
{
	public int Spins;
	public int CatChance;
	public int InstantTimeBoostChance;
	public int AdTimeBoostChance;
}
