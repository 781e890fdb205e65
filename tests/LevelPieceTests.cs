/*
 * These tests cover polygon pieces and the helpers built around them. NewPolygon builds each
 * polygon, and the tests check the vertex list and the triangle indices Polygon derives from it.
 * They also check the mesh, collider and body that RichPoly builds outside play mode, and the
 * child names SequentialChildNamer gives. The last two tests check the objects a Switcher turns on
 * and off and when Raycastable catches a ray. Some tests set Application.isPlaying to false to
 * reach the editor-only paths, and GameTest sets it back to true for the next test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 11 to 15: polygon level pieces, the editor tools, switches and the raycast catcher.
/// </summary>
public class LevelPieceTests : GameTest
{
	[Fact]
	public void VertexEditsChangeThePolygonAndItsTriangulation()
	{
		// Three vertices make one triangle, which is three indices.
		var polygon = NewPolygon(0, 0, 2, 0, 2, 2);
		Assert.Equal(3, polygon.GetIndices().Length);

		// Inserting at index 3 adds a fourth corner, and the quadrilateral then splits into two
		// triangles, which is six indices.
		polygon.AddVertex(3, new Vector2(0, 2));
		polygon.UpdateVertex(0, new Vector2(-1, 0));
		Assert.Equal(new[] { new Vector2(-1, 0), new Vector2(2, 0), new Vector2(2, 2), new Vector2(0, 2) }, polygon.GetVertices());
		Assert.Equal(6, polygon.GetIndices().Length);
		// VMod wraps an index around the vertex count: with four vertices, -1 gives 3.
		Assert.Equal(3, polygon.VMod(-1));

		// Removing a vertex and clearing the list both retriangulate at once, first to one
		// triangle and then to none.
		polygon.RemoveVertex(0);
		Assert.Equal(3, polygon.GetIndices().Length);
		polygon.Clear();
		Assert.Empty(polygon.GetIndices());
	}

	[Fact]
	public void EarClippingCutsNMinusTwoTrianglesCoveringACounterClockwisePolygon()
	{
		// A concave arrow of area 10: the square 4 by 4 less the notch (0,4) (2,1) (4,4) of area 6.
		AssertTriangulationCovers(10, NewPolygon(0, 0, 4, 0, 4, 4, 2, 1, 0, 4));
		// Three reflex vertices: finding all seven ears takes more than 2n steps in all.
		AssertTriangulationCovers(45, NewPolygon(8, 5, 2, 5, 0, 6, 3, 1, 10, 0, 2, 3, 9, 3, 10, 9, 0, 8));
	}

	/// <summary>
	/// Checks that n vertices give n - 2 triangles, each wound clockwise, and that their areas add
	/// up to the polygon's area. Overlapping or missing triangles would spoil the sum even when the
	/// count is right.
	/// </summary>
	private static void AssertTriangulationCovers(float expectedArea, Polygon polygon)
	{
		var vertices = polygon.GetVertices();
		var indices = polygon.GetIndices();

		Assert.Equal(3 * (vertices.Length - 2), indices.Length);
		var area = 0f;
		for (int i = 0; i < indices.Length; i += 3)
		{
			// Emitted clockwise, so each cross product is negative.
			var cross = Vector3.Cross(vertices[indices[i + 1]] - vertices[indices[i]], vertices[indices[i + 2]] - vertices[indices[i]]).z;
			Assert.True(cross < 0);
			// The negative cross product is twice the triangle's area, so subtracting half of it
			// adds that area.
			area -= cross / 2;
		}
		// The areas are compared to three decimal places, which absorbs float rounding.
		Assert.Equal(expectedArea, area, 3);
	}

	[Fact]
	public void NoTrianglesForFewerThanThreeVerticesOrAClockwisePolygon()
	{
		Assert.Empty(NewPolygon(0, 0, 1, 0).GetIndices());
		// These four points run up, across and down, which is clockwise, and a clockwise polygon
		// gets no triangles.
		Assert.Empty(NewPolygon(0, 0, 0, 1, 1, 1, 1, 0).GetIndices());
	}

	[Fact]
	public void InTheEditorRichPolyBuildsItsMeshAndColliderAndRebuildsThemOnEachEdit()
	{
		// Outside play mode, the mesh filter, renderer, collider and body are all present after
		// OnEnable and Start, though this test adds only RichPoly.
		Application.isPlaying = false;
		var polygon = NewPolygon(0, 0, 1, 0, 1, 1, 0, 1);
		var poly = polygon.gameObject.AddComponent<RichPoly>();
		poly.OnEnable();
		poly.Start();

		var mesh = poly.GetComponent<MeshFilter>().sharedMesh;
		var collider = poly.GetComponent<PolygonCollider2D>();
		var body = poly.GetComponent<Rigidbody2D>();
		Assert.Equal(polygon.GetVertices().Select(v => (Vector3)v), mesh.vertices);
		Assert.Equal(polygon.GetIndices(), mesh.triangles);
		// The UVs are the polygon's own vertex coordinates.
		Assert.Equal(polygon.GetVertices(), mesh.uv);
		Assert.Equal(1, collider.pathCount);
		Assert.True(body.isKinematic);

		// Appending a fifth vertex rebuilds the mesh and the collider path with no call on
		// RichPoly, so edits reach it from the polygon itself.
		polygon.AppendVertex(new Vector2(-1, 0.5f));
		Assert.Equal(5, mesh.vertices.Length);
		Assert.Equal(9, mesh.triangles.Length);
		Assert.Equal(polygon.GetVertices(), collider.GetPath(0));

		var material = new Material();
		poly.HasCollider = true;
		poly.SortingOrder = 3;
		poly.Material = material;
		// Update reapplies the collider flag, the sorting order and the material. It also sets the
		// body back to kinematic unless CustomRigidbody is set.
		body.isKinematic = false;
		poly.Update();
		Assert.True(collider.enabled);
		Assert.Equal(3, poly.GetComponent<MeshRenderer>().sortingOrder);
		Assert.Same(material, poly.GetComponent<MeshRenderer>().sharedMaterial);
		Assert.True(body.isKinematic);

		poly.CustomRigidbody = true;
		body.isKinematic = false;
		poly.Update();
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void InPlayModeRichPolyRebuildsNothing()
	{
		// In play mode the test adds the components first, and RichPoly builds no mesh and no
		// collider path. It still hands the material to the renderer.
		var polygon = NewPolygon(0, 0, 1, 0, 1, 1);
		var holder = polygon.gameObject;
		holder.AddComponent<MeshFilter>();
		holder.AddComponent<MeshRenderer>();
		holder.AddComponent<PolygonCollider2D>();
		holder.AddComponent<Rigidbody2D>();
		var poly = holder.AddComponent<RichPoly>();
		poly.OnEnable();
		poly.Start();
		polygon.AppendVertex(new Vector2(0, 1));
		poly.Material = new Material();
		poly.Update();

		Assert.Null(holder.GetComponent<MeshFilter>().sharedMesh);
		Assert.Equal(0, holder.GetComponent<PolygonCollider2D>().pathCount);
		Assert.Same(poly.Material, holder.GetComponent<MeshRenderer>().material);
	}

	[Fact]
	public void ChildrenAreNamedByTheirPositionInTheEditorOnly()
	{
		// Eleven children show the names written with a leading zero, from 00 to 10. In play mode
		// Update leaves the names alone.
		var namer = new GameObject("Parent").AddComponent<SequentialChildNamer>();
		for (int i = 0; i < 11; i++)
		{
			new GameObject("Child").transform.SetParent(namer.transform);
		}

		namer.Update();
		Assert.Equal("Child", namer.transform.GetChild(0).name);
		Application.isPlaying = false;
		namer.Update();
		Assert.Equal("00", namer.transform.GetChild(0).name);
		Assert.Equal("10", namer.transform.GetChild(10).name);
	}

	[Fact]
	public void OnlyACharacterEnteringASwitchTurnsItsObjectsOnAndOff()
	{
		var on = new GameObject("On").AddComponent<SwitchableObject>();
		on.gameObject.SetActive(false);
		var off = new GameObject("Off").AddComponent<SwitchableObject>();
		var switcher = new GameObject("Switch").AddComponent<Switcher>();
		switcher.TurnOn = new Switchable[] { on };
		switcher.TurnOff = new Switchable[] { off };

		// A collider whose object has no Character component changes nothing.
		switcher.OnTriggerEnter2D(new GameObject("Box").AddComponent<PolygonCollider2D>());
		Assert.False(on.gameObject.activeSelf);
		Assert.True(off.gameObject.activeSelf);

		var character = new GameObject("Character");
		character.AddComponent<Character>();
		// When a Character enters, the switch activates its TurnOn objects and deactivates its
		// TurnOff ones.
		switcher.OnTriggerEnter2D(character.AddComponent<PolygonCollider2D>());
		Assert.True(on.gameObject.activeSelf);
		Assert.False(off.gameObject.activeSelf);
	}

	[Fact]
	public void RaycastableCatchesRaycastsOnlyWhileActive()
	{
		var catcher = new GameObject("Catcher").AddComponent<Raycastable>();
		// The same point gives true and then false, so only the object's active state changes the
		// answer.
		Assert.True(catcher.Raycast(new Vector2(1, 1), null));
		catcher.gameObject.SetActive(false);
		Assert.False(catcher.Raycast(new Vector2(1, 1), null));
	}

	/// <summary>
	/// Reads the vertices first, as the editor does, which gives a new polygon its vertex list.
	/// </summary>
	private static Polygon NewPolygon(params float[] coordinates)
	{
		var polygon = new GameObject("Polygon").AddComponent<Polygon>();
		polygon.Awake();
		polygon.GetVertices();
		// Coordinates come in x, y pairs, so an odd count would read past the end of the array.
		for (int i = 0; i < coordinates.Length; i += 2)
		{
			polygon.AppendVertex(new Vector2(coordinates[i], coordinates[i + 1]));
		}
		return polygon;
	}
}
