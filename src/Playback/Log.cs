using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Playback
{
	/// <summary>
	/// Holds recorded playback events. It is created empty on first access, and Reset replaces it
	/// with a new empty log.
	/// </summary>
	public class Log : ScriptableObject
	{
		private static Log instance;

		public List<TimedEvent> Events = new List<TimedEvent>();

		public static Log Instance
		{
			get
			{
				if (instance == null)
				{
					instance = CreateInstance<Log>();
				}

				return instance;
			}
		}

		public static void Reset()
		{
			instance = CreateInstance<Log>();
		}

		/// <summary>
		/// Writes the log as indented JSON to the "Playback" file. Failures are only logged.
		/// </summary>
		public static void Save()
		{
			try
			{
				File.WriteAllText(Path.Combine(Application.persistentDataPath, "Playback"), JsonUtility.ToJson(Instance, true));
			}
			catch (Exception e)
			{
				Debug.LogWarning(e);
			}
		}
	}
}
