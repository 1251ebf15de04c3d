/*
 * Decides whether the colliders on two transforms overlap. The public method looks at the pair of
 * shape types and calls the one private test written for that pair. Where a pair has no test in
 * the order given, it swaps the arguments, so the circle, then the rectangle, always comes first.
 * A transform without a collider counts as a point at its absolutePos. Each shape is placed from
 * its transform's absolutePos and forward, and the wedge tests write their corner points back into
 * the TriangleCollider. All tests compare squared distances computed by Tools.
 */
using rot.main.components;

using rot.utils;
using UnityEngine;

public class ColliderManager
{
	public ColliderManager()
	{
		
	}

	/// <summary>
	/// The order of the arguments matters. If trans2 has no collider the result is false even when
	/// trans1 has one, but if only trans1 lacks a collider it is tested as a point against trans2's
	/// shape. A collider of any other ICollider type falls through to false.
	/// </summary>
	public static bool IsCollided(TransformComponent trans1, TransformComponent trans2)
	{
		if (trans2.Collider == null)
			return false;
		
		if (trans1.Collider as CircleCollider is CircleCollider)
		{
			if (trans2.Collider as CircleCollider is CircleCollider)
				return IsCollided(trans1, trans1.Collider as CircleCollider, trans2, trans2.Collider as CircleCollider);
			else if (trans2.Collider is RectangleCollider)
				return IsCollided(trans1, trans1.Collider as CircleCollider, trans2, trans2.Collider as RectangleCollider);
			else if (trans2.Collider is TriangleCollider)
				return IsCollided(trans1, trans1.Collider as CircleCollider, trans2, trans2.Collider as TriangleCollider);
		}

		if (trans1.Collider is RectangleCollider)
		{
			// Swaps the arguments so the circle-versus-rectangle test can serve this pair too.
			if (trans2.Collider is CircleCollider)
				return IsCollided(trans2, trans2.Collider as CircleCollider, trans1, trans1.Collider as RectangleCollider);
			else if (trans2.Collider is RectangleCollider)
				return IsCollided(trans1, trans1.Collider as RectangleCollider, trans2, trans2.Collider as RectangleCollider);
			else if (trans2.Collider is TriangleCollider)
				return IsCollided(trans1, trans1.Collider as RectangleCollider, trans2, trans2.Collider as TriangleCollider);
		}

		if (trans1.Collider is TriangleCollider)
		{
			if (trans2.Collider is CircleCollider)
				return IsCollided(trans2, trans2.Collider as CircleCollider, trans1, trans1.Collider as TriangleCollider);
			else if (trans2.Collider is RectangleCollider)
				return IsCollided(trans2, trans2.Collider as RectangleCollider, trans1, trans1.Collider as TriangleCollider);
			else if (trans2.Collider is TriangleCollider)
				return IsCollided(trans1, trans1.Collider as TriangleCollider, trans2, trans2.Collider as TriangleCollider);
		}

		// Reached only when trans1 has no collider; its position is tested as a point inside
		// trans2's shape.
		if (trans1.Collider == null)
		{
			if (trans2.Collider is CircleCollider)
				return IsCollided(trans2, trans2.Collider as CircleCollider, trans1);
			if (trans2.Collider is RectangleCollider)
				return IsCollided(trans2, trans2.Collider as RectangleCollider, trans1);
			if (trans2.Collider is TriangleCollider)
				return IsCollided(trans2, trans2.Collider as TriangleCollider, trans1);
		}

		return false;
	}

	/// <summary>
	/// The circles overlap when the squared sum of the radii is at least the squared distance
	/// between centres. For radii 1 and 2 with centres 3 apart, 9 &gt;= 9, so touching circles
	/// count as a hit.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, CircleCollider cir1, TransformComponent trans2, CircleCollider cir2)
	{
		if ((cir1.radius + cir2.radius) * (cir1.radius + cir2.radius) >= Tools.SquareDistance(trans1.absolutePos, trans2.absolutePos))
			return true;
		
		return false;
	}

	/// <summary>
	/// Treats the rectangle as the segment from absolutePos to absolutePos + forward * length,
	/// widened by its radius. For radii 1 and 0.5 and a circle centre 1.2 from that segment, 2.25
	/// &gt;= 1.44, so they collide.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, CircleCollider cir1, TransformComponent trans2, RectangleCollider rec2)
	{
		if ((cir1.radius + rec2.radius) * (cir1.radius + rec2.radius) >= 
		    Tools.SquareDistancePointSegment(
				trans1.absolutePos,
				trans2.absolutePos,
				trans2.absolutePos + trans2.forward * rec2.length))
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Places the wedge's two far corners by rotating forward about Y by minus and plus
	/// halfOpenAngle, each scaled by length. It then checks in turn whether the circle's centre
	/// lies in the triangle, whether any triangle corner lies in the circle, and whether a
	/// radius-long segment crosses a triangle edge.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, CircleCollider cir1, TransformComponent trans2, TriangleCollider tri2)
	{
		tri2.minusSidePoint = trans2.absolutePos + Tools.RotateAroundY(trans2.forward, -tri2.halfOpenAngle) * tri2.length;
		tri2.positiveSidePoint = trans2.absolutePos + Tools.RotateAroundY(trans2.forward, tri2.halfOpenAngle) * tri2.length;
       
        if (Tools.ContainsPoint(trans2.absolutePos, tri2.minusSidePoint, tri2.positiveSidePoint, trans1.absolutePos))
            return true;
        else
            DLog.Log("not contain");
        
        // Calculate if circle's point collided with traingle
        if (Tools.SquareDistance(trans1.absolutePos, trans2.absolutePos) <= cir1.sqRadius ||
		    Tools.SquareDistance(trans1.absolutePos, tri2.minusSidePoint) <= cir1.sqRadius ||
		    Tools.SquareDistance(trans1.absolutePos, tri2.positiveSidePoint) <= cir1.sqRadius)
			return true;
        else
            DLog.Log("not point inside circle");
        
        // Calculate if one of circle's edges collided with one of triangle's edges
        tri2.center = (trans2.absolutePos + tri2.minusSidePoint + tri2.positiveSidePoint) / 3;
        // Reuses tri2.center to hold the point one radius from the circle's centre towards the
        // triangle's centroid. If the two centres coincide, Unity's normalized gives a zero vector
        // and the segment shrinks to a point.
        tri2.center = trans1.absolutePos + (tri2.center - trans1.absolutePos).normalized * cir1.radius;
        if (Tools.Intersects(trans1.absolutePos, tri2.center, trans2.absolutePos, tri2.minusSidePoint) ||
            Tools.Intersects(trans1.absolutePos, tri2.center, trans2.absolutePos, tri2.positiveSidePoint) ||
            Tools.Intersects(trans1.absolutePos, tri2.center, tri2.minusSidePoint, tri2.positiveSidePoint))
            return true;
        else
            DLog.Log("not intersect edge");
		
		return false;
	}

	/// <summary>
	/// Point versus circle: the point is inside when its squared distance is within sqRadius, with
	/// the boundary included.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, CircleCollider cir1, TransformComponent trans2)
	{
		return Tools.SquareDistance(trans1.absolutePos, trans2.absolutePos) <= cir1.sqRadius;
	}
	
	/// <summary>
	/// Lengthens each axis by its radius at both ends and tests only whether the two lengthened
	/// axes intersect.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, RectangleCollider rec1, TransformComponent trans2, RectangleCollider rec2)
	{
		return Tools.Intersects(trans1.absolutePos + trans1.forward * -rec1.radius,
			trans1.absolutePos + trans1.forward * (rec1.length + rec1.radius),
			trans2.absolutePos + trans2.forward * -rec2.radius,
			trans2.absolutePos + trans2.forward * (rec2.length + rec2.radius));
	}

	/// <summary>
	/// First tests the lengthened axis against each of the wedge's three edges.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, RectangleCollider rec1, TransformComponent trans2, TriangleCollider tri2)
	{
		tri2.minusSidePoint = trans2.absolutePos + Tools.RotateAroundY(trans2.forward, -tri2.halfOpenAngle) * tri2.length;
		tri2.positiveSidePoint = trans2.absolutePos + Tools.RotateAroundY(trans2.forward, tri2.halfOpenAngle) * tri2.length;
		var p1 = trans1.absolutePos + trans1.forward * -rec1.radius;
		var p2 = trans1.absolutePos + trans1.forward * (rec1.length + rec1.radius);
		if (Tools.Intersects(p1, p2, trans2.absolutePos, tri2.minusSidePoint) ||
			Tools.Intersects(p1, p2, trans2.absolutePos, tri2.positiveSidePoint) ||
			Tools.Intersects(p1, p2, tri2.minusSidePoint, tri2.positiveSidePoint))
			return true;
		// Axis start inside the triangle, or any axis-edge gap within the radius.
		var a1 = trans1.absolutePos;
		// a2 is the end of the axis before it is lengthened; the distance checks below measure
		// from this shorter segment.
		var a2 = trans1.absolutePos + trans1.forward * rec1.length;
		if (Tools.ContainsPoint(trans2.absolutePos, tri2.minusSidePoint, tri2.positiveSidePoint, a1))
			return true;
		// Nine squared-distance checks against sqRadius. The first three measure each triangle
		// corner to the axis, and the rest measure each axis end to each triangle edge.
		if (Tools.SquareDistancePointSegment(trans2.absolutePos, a1, a2) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(tri2.minusSidePoint, a1, a2) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(tri2.positiveSidePoint, a1, a2) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(a1, trans2.absolutePos, tri2.minusSidePoint) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(a1, trans2.absolutePos, tri2.positiveSidePoint) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(a1, tri2.minusSidePoint, tri2.positiveSidePoint) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(a2, trans2.absolutePos, tri2.minusSidePoint) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(a2, trans2.absolutePos, tri2.positiveSidePoint) <= rec1.sqRadius ||
			Tools.SquareDistancePointSegment(a2, tri2.minusSidePoint, tri2.positiveSidePoint) <= rec1.sqRadius)
			return true;
		
		return false;
	}

	/// <summary>
	/// Uses a strict comparison, so a point exactly one radius from the axis is not a hit, unlike
	/// the circle test, which uses &lt;=.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, RectangleCollider rec1, TransformComponent trans2)
	{
		return Tools.SquareDistancePointSegment(trans2.absolutePos, trans1.absolutePos, trans1.absolutePos + trans1.forward * rec1.length) < rec1.sqRadius;
	}
	
	/// <summary>
	/// Recomputes the corners of both wedges and then checks whether either apex lies inside the
	/// other triangle. After that it tests all nine pairs of edges for intersection.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, TriangleCollider tri1, TransformComponent trans2, TriangleCollider tri2)
	{
		tri1.minusSidePoint = trans1.absolutePos + Tools.RotateAroundY(trans1.forward, -tri1.halfOpenAngle) * tri1.length;
		tri1.positiveSidePoint = trans1.absolutePos + Tools.RotateAroundY(trans1.forward, tri1.halfOpenAngle) * tri1.length;
		tri2.minusSidePoint = trans2.absolutePos + Tools.RotateAroundY(trans2.forward, -tri2.halfOpenAngle) * tri2.length;
		tri2.positiveSidePoint = trans2.absolutePos + Tools.RotateAroundY(trans2.forward, tri2.halfOpenAngle) * tri2.length;
		
		if (Tools.ContainsPoint(trans1.absolutePos, tri1.minusSidePoint, tri1.positiveSidePoint, trans2.absolutePos))
			return true;
		if (Tools.ContainsPoint(trans2.absolutePos, tri2.minusSidePoint, tri2.positiveSidePoint, trans1.absolutePos))
			return true;

		if (Tools.Intersects(trans1.absolutePos, tri1.minusSidePoint, trans2.absolutePos, tri2.minusSidePoint) ||
			Tools.Intersects(trans1.absolutePos, tri1.minusSidePoint, trans2.absolutePos, tri2.positiveSidePoint) ||
			Tools.Intersects(trans1.absolutePos, tri1.minusSidePoint, tri2.minusSidePoint, tri2.positiveSidePoint))
			return true;
		if (Tools.Intersects(trans1.absolutePos, tri1.positiveSidePoint, trans2.absolutePos, tri2.minusSidePoint) ||
			Tools.Intersects(trans1.absolutePos, tri1.positiveSidePoint, trans2.absolutePos, tri2.positiveSidePoint) ||
			Tools.Intersects(trans1.absolutePos, tri1.positiveSidePoint, tri2.minusSidePoint, tri2.positiveSidePoint))
			return true;
		if (Tools.Intersects(tri1.positiveSidePoint, tri1.minusSidePoint, trans2.absolutePos, tri2.minusSidePoint) ||
			Tools.Intersects(tri1.positiveSidePoint, tri1.minusSidePoint, trans2.absolutePos, tri2.positiveSidePoint) ||
			Tools.Intersects(tri1.positiveSidePoint, tri1.minusSidePoint, tri2.minusSidePoint, tri2.positiveSidePoint))
			return true;

		return false;
	}
	/// <summary>
	/// Point versus wedge: only tests whether the point lies inside the triangle.
	/// </summary>
	private static bool IsCollided(TransformComponent trans1, TriangleCollider tri1, TransformComponent trans2)
	{
		tri1.minusSidePoint = trans1.absolutePos + Tools.RotateAroundY(trans1.forward, -tri1.halfOpenAngle) * tri1.length;
		tri1.positiveSidePoint = trans1.absolutePos + Tools.RotateAroundY(trans1.forward, tri1.halfOpenAngle) * tri1.length;

		if (Tools.ContainsPoint(trans1.absolutePos, tri1.minusSidePoint, tri1.positiveSidePoint, trans2.absolutePos))
			return true;
		
		return false;
	}
}
