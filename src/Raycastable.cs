/*
 * Invisible UI graphic that builds an empty mesh yet reports a raycast hit whenever it is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Raycastable : Graphic
{
	public override bool Raycast(Vector2 sp, Camera eventCamera)
	{
		return IsActive();
	}

	protected override void OnPopulateMesh(VertexHelper vh)
	{
		vh.Clear();
	}
}
