/*
 * Defines the collider shapes that ColliderManager tests against each other. Each shape is
 * measured from its transform's position and forward direction. RectangleCollider is an axis of a
 * given length widened by a radius, TriangleCollider is a wedge given by an opening angle and a
 * side length, and CircleCollider is a radius.
 */
using Artemis.Interface;
using UnityEngine;

public abstract class ICollider : IComponent
{
	protected ICollider()
	{
	}
}

public class RectangleCollider : ICollider {
	public float length;
	public float radius;
	public float sqRadius;

	public RectangleCollider(float length, float radius)
	{
		this.length = length;
		this.radius = radius;
		// Caches the squared radius so overlap tests can compare it with squared distances and
		// skip a square root.
		this.sqRadius = radius * radius;
	}
}

public class TriangleCollider : ICollider
{
	public float 	halfOpenAngle;
	public float	length;
	/// <summary>
	/// The constructor does not set these three points; ColliderManager recomputes them on each
	/// test that uses this wedge.
	/// </summary>
	public Vector3 	minusSidePoint;
	public Vector3 	positiveSidePoint;
	public Vector3 	center;

	public TriangleCollider(float angle, float length)
	{
		// Stores half the opening angle, so the two sides lie at plus and minus this value from
		// forward; for example, 90 stores 45.
		this.halfOpenAngle = angle / 2f;
		this.length = length;
	}
}

public class CircleCollider : ICollider
{
	public float radius;
	public float sqRadius;
	public CircleCollider(float radius)
	{
		this.radius = radius;
		this.sqRadius = radius * radius;
	}
}

public class CylinderCollider
{
	public CylinderCollider()
	{
	}
}

public class PieCollider
{
	public PieCollider()
	{
	}
}
