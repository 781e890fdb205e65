// Stand-in for the Unity engine, which is not here. It holds objects and their components in
// memory and renders, plays and simulates nothing; it runs no lifecycle of its own, so the host
// (the example or a test) creates a scene's objects and calls their Awake, Start and Update.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything the engine holds. Its members are left out of JsonUtility, which
	/// writes only the fields of the scripts.
	/// </summary>
	public class Object
	{
		[JsonIgnore]
		public virtual string name { get; set; }

		[JsonIgnore]
		public HideFlags hideFlags;

		/// <summary>
		/// No scene unloads its objects here, so every object is kept already.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	/// <summary>
	/// Holds its components in the order they were added, its Transform first.
	/// </summary>
	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Calls nothing on the new component: the host calls its Awake when the engine would.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// T may be an interface, as StateReporter asks for its listeners.
		/// </summary>
		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}
	}

	/// <summary>
	/// A part of a GameObject, named as its object is.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}
	}

	/// <summary>
	/// Base of the game's scripts.
	/// </summary>
	public class MonoBehaviour : Component
	{
	}

	/// <summary>
	/// Base of the data assets, which belong to no GameObject.
	/// </summary>
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}
	}

	/// <summary>
	/// Holds the children in order.
	/// </summary>
	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// For the host, which builds the scene: adds this as the parent's last child.
		/// </summary>
		public void SetParent(Transform parent)
		{
			parent.children.Add(this);
		}
	}
}
