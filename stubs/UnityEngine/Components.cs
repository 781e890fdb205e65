// Stand-in for the Unity engine's rendering, physics, animation and audio components, which are
// not here. They hold what the scripts set on them and draw, simulate and play nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum HideFlags
	{
		None,
		NotEditable,
	}

	/// <summary>
	/// Triangles with their vertices and texture coordinates.
	/// </summary>
	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
		public Vector2[] uv;

		public Mesh()
		{
			Clear(false);
		}

		public void Clear(bool keepVertexLayout)
		{
			vertices = new Vector3[0];
			triangles = new int[0];
			uv = new Vector2[0];
		}
	}

	/// <summary>
	/// The mesh an object shows, as its own copy (mesh) or as the asset (sharedMesh).
	/// </summary>
	public class MeshFilter : Component
	{
		public Mesh mesh;
		public Mesh sharedMesh;
	}

	/// <summary>
	/// Surface properties of a mesh.
	/// </summary>
	public class Material : Object
	{
	}

	/// <summary>
	/// How an object's mesh would be drawn.
	/// </summary>
	public class MeshRenderer : Component
	{
		public Material material;
		public Material sharedMaterial;
		public Rendering.ShadowCastingMode shadowCastingMode;
		public bool receiveShadows = true;
		public bool useLightProbes = true;
		public int sortingLayerID;
		public int sortingOrder;
	}

	/// <summary>
	/// A 2D collision shape.
	/// </summary>
	public class Collider2D : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A collision shape of closed outlines, its paths.
	/// </summary>
	public class PolygonCollider2D : Collider2D
	{
		private Vector2[][] paths = new Vector2[0][];

		public int pathCount
		{
			get { return paths.Length; }
			set { Array.Resize(ref paths, value); }
		}

		public void SetPath(int index, Vector2[] points)
		{
			paths[index] = points;
		}

		public Vector2[] GetPath(int index)
		{
			return paths[index];
		}
	}

	/// <summary>
	/// A 2D physics body; kinematic bodies ignore forces.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	/// <summary>
	/// Plays the animation states, whose StateMachineBehaviours the host calls.
	/// </summary>
	public class Animator : Component
	{
		/// <summary>
		/// The same in every run, unlike string.GetHashCode.
		/// </summary>
		public static int StringToHash(string name)
		{
			int hash = 0;
			foreach (var c in name)
			{
				hash = unchecked(hash * 31 + c);
			}
			return hash;
		}
	}

	/// <summary>
	/// The state that an animator enters or exits.
	/// </summary>
	public struct AnimatorStateInfo
	{
		public int shortNameHash;
	}

	/// <summary>
	/// Script on an animator state.
	/// </summary>
	public class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	/// <summary>
	/// A sound asset.
	/// </summary>
	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Plays clips: here it keeps what it was asked to play and sounds nothing.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public readonly List<AudioClip> PlayedOnce = new List<AudioClip>();

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			PlayedOnce.Add(clip);
		}
	}

	/// <summary>
	/// The view that UI raycasts come from.
	/// </summary>
	public class Camera : Component
	{
	}

	/// <summary>
	/// Empty: the scripts only keep these in Settings.
	/// </summary>
	public class Gradient
	{
	}

	/// <summary>
	/// Empty: the scripts only keep these in Settings.
	/// </summary>
	public class AnimationCurve
	{
	}

	/// <summary>
	/// Runs the script's Update in the editor too.
	/// </summary>
	public class ExecuteInEditMode : Attribute
	{
	}

	/// <summary>
	/// Hides a field from the Inspector.
	/// </summary>
	public class HideInInspector : Attribute
	{
	}

	/// <summary>
	/// Saves a private field with the scene.
	/// </summary>
	public class SerializeField : Attribute
	{
	}

	/// <summary>
	/// Lists the asset in the editor's Create menu.
	/// </summary>
	public class CreateAssetMenu : Attribute
	{
	}

	/// <summary>
	/// Names a component the script needs on its object.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode
	{
		Off,
	}
}
