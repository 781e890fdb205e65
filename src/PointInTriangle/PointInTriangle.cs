/*
 * Tests whether a point lies in a triangle from the sign of a 2D cross product against each edge;
 * the point counts as inside when all three signs agree.
 */
using UnityEngine;

namespace PointInTriangle
{
	public enum Sign
	{
		Negative = 0,
		NonNegative = 1
	}

	public static class Calculator
	{
		public static Sign GetSign(Vector2 pt, Vector2 v1, Vector2 v2)
		{
			float val = (pt.x - v2.x) * (v1.y - v2.y) - (v1.x - v2.x) * (pt.y - v2.y);
			// Zero counts as NonNegative, so a point on an edge of a counter-clockwise triangle
			// tests inside.
			return val < 0 ? Sign.Negative : Sign.NonNegative;
		}

		public static bool Test(Vector2 pt, Vector2 v1, Vector2 v2, Vector2 v3)
		{
			Sign d1 = GetSign(pt, v1, v2);
			Sign d2 = GetSign(pt, v2, v3);
			Sign d3 = GetSign(pt, v3, v1);

			return d1 == d2 && d2 == d3;
		}
	}
}
