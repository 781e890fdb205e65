// Stand-in for the Unity engine's application services, which are not here. The host sets what
// the engine would: the persistent folder, play or edit mode, the frame's keys and time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Where the game saves, and whether it runs in the game or in the editor.
	/// </summary>
	public static class Application
	{
		public static string persistentDataPath = Environment.CurrentDirectory;
		public static bool isPlaying = true;
	}

	/// <summary>
	/// Loads assets from src/Resources, copied beside the build: a .json file is a data asset
	/// read by JsonUtility, any other file a blank placeholder of its type.
	/// </summary>
	public static class Resources
	{
		private static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static T Load<T>(string path) where T : Object, new()
		{
			var files = Directory.GetFiles(folder, path + ".*");
			if (files.Length == 0)
			{
				return null;
			}

			var asset = Path.GetExtension(files[0]) == ".json" ? JsonUtility.FromJson<T>(File.ReadAllText(files[0])) : new T();
			asset.name = path;
			return asset;
		}
	}

	/// <summary>
	/// JSON over public fields, handed on to System.Text.Json.
	/// </summary>
	public static class JsonUtility
	{
		private static readonly JsonSerializerOptions compact = new JsonSerializerOptions { IncludeFields = true };
		private static readonly JsonSerializerOptions indented = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

		public static string ToJson(object obj)
		{
			return ToJson(obj, false);
		}

		public static string ToJson(object obj, bool prettyPrint)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? indented : compact);
		}

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, compact);
		}
	}

	/// <summary>
	/// Prints to the console, warnings to its error stream.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.Error.WriteLine("Warning: " + message);
		}
	}

	public enum KeyCode
	{
		Escape,
	}

	/// <summary>
	/// Answers the keys that the host pressed for the frame.
	/// </summary>
	public static class Input
	{
		/// <summary>
		/// The host adds the keys pressed this frame and clears them for the next.
		/// </summary>
		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return KeysDown.Contains(key);
		}
	}

	/// <summary>
	/// The frame's time, set by the host before it calls Update.
	/// </summary>
	public static class Time
	{
		public static float deltaTime;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Records the scene asked for. No scene is written: the host creates the objects of the scene
	/// that loads, after the call that asked for it has returned.
	/// </summary>
	public static class SceneManager
	{
		public static string LoadedScene;

		public static void LoadScene(string sceneName)
		{
			Debug.Log("Loading scene " + sceneName);
			LoadedScene = sceneName;
		}
	}
}
