/*
 * Initializes the game on wake and loads MainMenu once StateReporter reports that the Animation
 * state has been left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour, IStateReporterListener
{
	public void Awake()
	{
		Game.Initialize();
	}

	public void Enter(int nameHash)
	{
	}

	public void Exit(int nameHash)
	{
		if (nameHash == Animator.StringToHash("Animation"))
		{
			SceneManager.LoadScene("MainMenu");
		}
	}
}
