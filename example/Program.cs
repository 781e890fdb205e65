using System;
using System.IO;
using LevelFinished;
using UnityEngine;
using UnityEngine.SceneManagement;

// Plays the game as the engine and a player would: the splash, a level passed, a level failed
// and an ad watched for a time bonus, printing what each scene shows.
Application.persistentDataPath = Directory.CreateTempSubdirectory("game-").FullName;

var splash = Scenes.LoadSplash();
var exit = new AnimatorStateInfo { shortNameHash = Animator.StringToHash("Animation") };
ScriptableObject.CreateInstance<StateReporter>().OnStateExit(splash.GetComponent<Animator>(), exit, 0);
Console.WriteLine("Scene: " + SceneManager.LoadedScene);

Session.Instance.CurrentLevel = 1;
Session.Instance.CurrentLevelTime = 30;
Screen.ShowMiddleLevelFirstPass();
Print(Scenes.LoadLevelFinished());

// Fails the level again until the fail panel offers the ad, which it does by chance.
Screen screen;
do
{
	Screen.ShowLevelFail();
	screen = Scenes.LoadLevelFinished();
}
while (!screen.WatchAdButton.interactable);
Print(screen);

screen.WatchAdClick();
Console.WriteLine("Scene: " + SceneManager.LoadedScene);
Scenes.LoadAdPlayer();
Print(Scenes.LoadLevelFinished());
Console.WriteLine("Time bonus of level 1: " + Profile.Instance.LevelTimeBonuses[1]);

static void Print(Screen screen)
{
	Console.WriteLine("Scene: " + SceneManager.LoadedScene + ", panel " + Scenes.ActivePanel(screen).name + ", \"" + screen.LevelLabels[0].text + "\", grade " + Scenes.Stars(screen));
}
