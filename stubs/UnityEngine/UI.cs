// Stand-in for the Unity engine's UI, which is not here: the elements hold what the scripts set
// and draw nothing.
namespace UnityEngine.UI
{
	/// <summary>
	/// Base of the drawn UI elements.
	/// </summary>
	public class Graphic : MonoBehaviour
	{
		public Color color;

		/// <summary>
		/// Whether a raycast at the screen point sp hits the element; a plain element always is.
		/// </summary>
		public virtual bool Raycast(Vector2 sp, Camera eventCamera)
		{
			return true;
		}

		public bool IsActive()
		{
			return gameObject.activeSelf;
		}

		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
		}
	}

	/// <summary>
	/// The vertices an element draws; here there are none to keep.
	/// </summary>
	public class VertexHelper
	{
		public void Clear()
		{
		}
	}

	/// <summary>
	/// A UI picture, drawn in its color.
	/// </summary>
	public class Image : Graphic
	{
	}

	/// <summary>
	/// A UI label.
	/// </summary>
	public class Text : Graphic
	{
		public string text;
	}

	/// <summary>
	/// A UI button; the host calls the script's click method.
	/// </summary>
	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}
}
