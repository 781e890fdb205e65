using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game's singletons and the screen's static state are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as the game starts, in play mode, on an empty persistent folder, with no
/// scene asked for and no key down.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory("game-test-").FullName;
		Application.isPlaying = true;
		SceneManager.LoadedScene = null;
		Input.KeysDown.Clear();
		Game.Initialize();
	}
}
