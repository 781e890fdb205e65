/*
 * Holds an editable 2D outline and triangulates it on demand by ear clipping. Vertices are
 * serialized but the triangle index cache is not; every mutator clears the cache and raises
 * TriangulationInvalidated, so listeners such as RichPoly rebuild from GetVertices and GetIndices.
 * GetIndices refills the cache only when it is empty, so an empty result is computed again on each
 * call.
 */
using System;
using System.Collections.Generic;
using PointInTriangle;
using UnityEngine;

[ExecuteInEditMode]
public class Polygon : MonoBehaviour
{
	[HideInInspector]
	[SerializeField]
	private List<Vector2> vertices;
	/// <summary>
	/// Created in Awake; GetIndices and InvalidateTriangulation both need it to exist.
	/// </summary>
	private List<int> indices;

	public event Action TriangulationInvalidated;

	public static bool IsCorrect(Polygon polygon)
	{
		return polygon != null && polygon.vertices != null && polygon.vertices.Count >= 3;
	}

	public void Awake()
	{
		indices = new List<int>();
	}

	public Vector2[] GetVertices()
	{
		if (vertices == null)
		{
			vertices = new List<Vector2>();
		}

		// Returns a copy, so edits to the array do not reach the polygon; change it through the
		// mutators.
		return vertices.ToArray();
	}

	public int[] GetIndices()
	{
		if (indices.Count == 0)
		{
			indices.AddRange(Triangulate());
		}

		return indices.ToArray();
	}

	public void UpdateVertex(int idx, Vector2 v)
	{
		vertices[idx] = v;
		InvalidateTriangulation();
	}

	public void AddVertex(int idx, Vector2 v)
	{
		vertices.Insert(idx, v);
		InvalidateTriangulation();
	}

	public void AppendVertex(Vector2 v)
	{
		vertices.Add(v);
		InvalidateTriangulation();
	}

	public void RemoveVertex(int idx)
	{
		vertices.RemoveAt(idx);
		InvalidateTriangulation();
	}

	public void Clear()
	{
		vertices.Clear();
		InvalidateTriangulation();
	}

	public void InvalidateTriangulation()
	{
		indices.Clear();
		if (TriangulationInvalidated != null)
		{
			TriangulationInvalidated();
		}
	}

	/// <summary>
	/// Wraps an index at most one lap out of range: with 5 vertices, -1 becomes 4 and 5 becomes 0,
	/// but -6 stays -1.
	/// </summary>
	public int VMod(int idx)
	{
		return (idx + vertices.Count) % vertices.Count;
	}

	private static readonly int[] emptyTriangulation = new int[0];

	private int[] Triangulate()
	{
		if (vertices.Count < 3)
		{
			return emptyTriangulation;
		}

		var indexTriangulation = new List<int>();
		var remaining = new List<int>(vertices.Count);
		for (int i = 0; i < vertices.Count; i++)
		{
			remaining.Add(i);
		}

		// Limits the steps since the last cut to 2n (12 for a hexagon), more than a full pass over
		// the remaining vertices. Past that, no ear is left and the whole result comes back empty.
		int maxIterations = 2 * vertices.Count;
		int index = 0;
		for (int iteration = 0; remaining.Count > 2; iteration++)
		{
			if (iteration > maxIterations)
			{
				return emptyTriangulation;
			}

			int nextIndex = Mod(index + 1, remaining.Count);
			int prevIndex = Mod(index - 1, remaining.Count);
			int v1index = remaining[index];
			int v2index = remaining[nextIndex];
			int v3index = remaining[prevIndex];
			Vector2 v1 = vertices[v1index];
			Vector2 v2 = vertices[v2index];
			Vector2 v3 = vertices[v3index];
			// Skips reflex corners. At a convex corner of a counter-clockwise outline the cross
			// product is positive, e.g. 1 at (0,0) of the square (0,0),(1,0),(1,1),(0,1). A convex
			// outline listed clockwise fails at every corner and ends empty.
			if (Vector3.Cross(v2 - v1, v3 - v1).z < 0)
			{
				index = Mod(index + 1, remaining.Count);
				continue;
			}

			bool isEar = true;
			// Tests every other remaining vertex, from after next to before previous, against the
			// triangle previous-current-next. Any hit means current is not an ear.
			for (int j = Mod(nextIndex + 1, remaining.Count); j != prevIndex; j = Mod(j + 1, remaining.Count))
			{
				if (!Calculator.Test(vertices[remaining[j]], v3, v1, v2))
				{
					continue;
				}

				isEar = false;
				break;
			}
			if (!isEar)
			{
				index = Mod(index + 1, remaining.Count);
				continue;
			}

			// Listing next, current, previous reverses the outline's counter-clockwise turn in
			// every emitted triangle.
			indexTriangulation.Add(v2index);
			indexTriangulation.Add(v1index);
			indexTriangulation.Add(v3index);
			remaining.RemoveAt(index);
			// A cut resets the step budget, so the limit counts only the steps since the last ear.
			iteration = 0;
			// After removal the former next vertex sits at index; Mod wraps it, e.g. removing
			// position 3 of 4 continues at 0.
			index = Mod(index, remaining.Count);
		}

		return indexTriangulation.ToArray();
	}

	private static int Mod(int idx, int count)
	{
		return (idx + count) % count;
	}
}
