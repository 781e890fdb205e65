/*
 * Keeps a Polygon's mesh and 2D collider matched to its outline during editing. In edit mode,
 * OnEnable subscribes ApplyPolygon to TriangulationInvalidated, and Start adds any missing
 * components, locks them against inspector edits and builds the mesh and collider once. Update
 * runs in both modes and copies the collider switch, sorting and material every frame. In play
 * mode nothing is subscribed, so outline changes at runtime are not applied.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
[ExecuteInEditMode]
[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(Polygon))]
public class RichPoly : MonoBehaviour
{
	private const HideFlags nonEditableFlags = HideFlags.NotEditable;
	[HideInInspector]
	public Material Material;
	[HideInInspector]
	public int SortingLayerID;
	[HideInInspector]
	public int SortingOrder;
	public bool HasCollider;
	public bool CustomRigidbody;

	public void OnEnable()
	{
		if (Application.isPlaying)
		{
			return;
		}

		GetComponent<Polygon>().TriangulationInvalidated += ApplyPolygon;
	}

	public void OnDisable()
	{
		if (Application.isPlaying)
		{
			return;
		}

		GetComponent<Polygon>().TriangulationInvalidated -= ApplyPolygon;
	}

	public void Start()
	{
		if (Application.isPlaying)
		{
			return;
		}

		var meshFilter = GetComponent<MeshFilter>();
		if (meshFilter == null)
		{
			meshFilter = gameObject.AddComponent<MeshFilter>();
		}
		// Dropping the mesh makes GetMesh create a new one, so this object does not edit a mesh it
		// shares with a copy.
		meshFilter.sharedMesh = null;
		meshFilter.hideFlags = nonEditableFlags;

		var renderer = GetComponent<MeshRenderer>();
		if (renderer == null)
		{
			renderer = gameObject.AddComponent<MeshRenderer>();
		}
		// Update writes Material to the renderer every frame, so adopting the renderer's existing
		// material keeps it from being overwritten.
		if (renderer.sharedMaterial != null)
		{
			Material = renderer.sharedMaterial;
		}
		renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		renderer.receiveShadows = false;
		renderer.useLightProbes = false;
		renderer.hideFlags = nonEditableFlags;

		var collider = GetComponent<PolygonCollider2D>();
		if (collider == null)
		{
			collider = gameObject.AddComponent<PolygonCollider2D>();
		}
		collider.hideFlags = nonEditableFlags;

		if (GetComponent<Rigidbody2D>() == null)
		{
			gameObject.AddComponent<Rigidbody2D>();
		}

		UpdateRigidbodyFlags();
		ApplyPolygon();
	}

	// Update is called once per frame
	public void Update()
	{
		GetComponent<PolygonCollider2D>().enabled = HasCollider;

		var renderer = GetComponent<MeshRenderer>();
		renderer.sortingLayerID = SortingLayerID;
		renderer.sortingOrder = SortingOrder;

		if (Application.isPlaying)
		{
			Update_RunMode();
		}
		else
		{
			Update_EditMode();
		}
	}

	private void Update_RunMode()
	{
		// renderer.material gives this renderer its own material instance; edit mode assigns
		// sharedMaterial instead, which avoids creating instances in the editor.
		GetComponent<MeshRenderer>().material = Material;
	}

	private void Update_EditMode()
	{
		GetComponent<MeshRenderer>().sharedMaterial = Material;

		UpdateRigidbodyFlags();
	}

	private void UpdateRigidbodyFlags()
	{
		Rigidbody2D body = GetComponent<Rigidbody2D>();
		// Without CustomRigidbody the body is forced kinematic and locked; with it, the body is
		// unlocked and its settings are left alone.
		if (!CustomRigidbody)
		{
			body.isKinematic = true;
			body.hideFlags = nonEditableFlags;
		}
		else if (body != null)
		{
			body.hideFlags = HideFlags.None;
		}
	}

	private void UpdateMesh()
	{
		var polygon = GetComponent<Polygon>();
		if (!Polygon.IsCorrect(polygon))
		{
			return;
		}
		var mesh = GetMesh();
		if (mesh == null)
		{
			return;
		}

		// Clearing first drops the old triangles, so a shorter vertex array is not checked against
		// stale indices.
		mesh.Clear(false);
		var vertices = polygon.GetVertices();
		mesh.vertices = System.Array.ConvertAll(vertices, v => (Vector3)v);
		mesh.triangles = polygon.GetIndices();
		// UVs equal the local vertex positions, so texture coordinates follow the outline in local
		// units.
		mesh.uv = vertices;
	}

	private void UpdateCollider()
	{
		var polygon = GetComponent<Polygon>();
		if (!Polygon.IsCorrect(polygon))
		{
			return;
		}

		var collider = GetComponent<PolygonCollider2D>();
		collider.pathCount = 1;
		// Uses the outline rather than the triangles, so the collider is set even when
		// triangulation comes back empty.
		collider.SetPath(0, polygon.GetVertices());
	}

	private void ApplyPolygon()
	{
		UpdateMesh();
		UpdateCollider();
	}

	private Mesh GetMesh()
	{
		var filter = GetComponent<MeshFilter>();
		// filter.mesh makes a per-object copy in play mode, while edit mode works on sharedMesh
		// directly.
		if (Application.isPlaying)
		{
			if (filter.mesh == null)
			{
				filter.mesh = new Mesh();
			}
			return filter.mesh;
		}
		else
		{
			if (filter.sharedMesh == null)
			{
				filter.sharedMesh = new Mesh();
			}

			return filter.sharedMesh;
		}
	}
}
