/// <summary>
/// Start-up of the game, run once by the Splash scene before anything reads the saved state.
/// </summary>
public static class Game
{
	public static void Initialize()
	{
		Profile.Initialize();
		TimeStats.Initialize();
	}
}
