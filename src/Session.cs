/// <summary>
/// In-memory singleton created on first access, holding the current level (null when unset) and its
/// time.
/// </summary>
public class Session
{
	private static Session instance;

	public int? CurrentLevel;
	public float CurrentLevelTime;

	public static Session Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new Session();
			}
			return instance;
		}
	}
}
