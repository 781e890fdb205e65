/*
 * Serializable pointer down and up events with a position, plus time-stamped events as listed in
 * Playback.Log.
 */
using System;
using UnityEngine;

namespace Playback
{
	[Serializable]
	public enum EventType
	{
		PointerDown,
		PointerUp,
	}

	[Serializable]
	public struct Event
	{
		public EventType Type;
		public Vector2 Position;
	}

	[Serializable]
	public struct TimedEvent
	{
		public float Time;
		public Event Event;
	}
}
