using UnityEngine.SceneManagement;

/// <summary>
/// Loads the level scenes, which are named by their number.
/// </summary>
public static class Level
{
	/// <summary>
	/// Throws if no level is current.
	/// </summary>
	public static void LoadCurrent()
	{
		SceneManager.LoadScene(Session.Instance.CurrentLevel.Value.ToString());
	}
}
