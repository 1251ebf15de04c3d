using rot.main.components;
using UnityEngine;
using Xunit;

// Battle collision: ColliderManager.IsCollided between circle, capsule and cone colliders.
[Collection("game")]
public class CollisionTests
{
    public CollisionTests(GameFixture game)
    {
    }

    static TransformComponent At(float x, float z, ICollider c)
    {
        return new TransformComponent(new Vector3(x, 0, z), new Vector3(0, 0, 1), c);
    }

    [Fact]
    public void TouchingCirclesCollideAndFartherOnesDoNot()
    {
        Assert.True(ColliderManager.IsCollided(At(0, 0, new CircleCollider(1)), At(3, 0, new CircleCollider(2))));
        Assert.False(ColliderManager.IsCollided(At(0, 0, new CircleCollider(1)), At(3.1f, 0, new CircleCollider(2))));
    }

    [Fact]
    public void ATargetWithNoColliderNeverCollides()
    {
        Assert.False(ColliderManager.IsCollided(At(0, 0, new CircleCollider(5)), At(0, 0, null)));
    }

    [Fact]
    public void APointOnTheRimIsInsideACircleButNotInsideACapsule()
    {
        Assert.True(ColliderManager.IsCollided(At(0, 0, null), At(2, 0, new CircleCollider(2))));
        // capsule axis from (0,0) to (0,4), radius 2: (2,2) lies exactly at the radius
        Assert.False(ColliderManager.IsCollided(At(0, 0, new RectangleCollider(4, 2)), At(2, 2, null)) ||
                     ColliderManager.IsCollided(At(2, 2, null), At(0, 0, new RectangleCollider(4, 2))));
        Assert.True(ColliderManager.IsCollided(At(1.5f, 2, null), At(0, 0, new RectangleCollider(4, 2))));
    }

    [Fact]
    public void ACapsuleAgainstACircleIsTestedAlongItsAxisEitherWayRound()
    {
        // circle at (1,3) radius 0.5, capsule axis (0,0)-(0,4) radius 0.6: 1 <= 1.1 collides
        TransformComponent capsule = At(0, 0, new RectangleCollider(4, 0.6f));
        TransformComponent circle = At(1, 3, new CircleCollider(0.5f));
        Assert.True(ColliderManager.IsCollided(capsule, circle));
        Assert.True(ColliderManager.IsCollided(circle, capsule));
        // beyond the axis end (0,4): distance to (1,6) is sqrt(5) > 1.1
        Assert.False(ColliderManager.IsCollided(capsule, At(1, 6, new CircleCollider(0.5f))));
    }

    [Fact]
    public void AConeHoldsPointsInFrontWithinItsAngleOnly()
    {
        // 90 degree cone of length 5 facing +z
        Assert.True(ColliderManager.IsCollided(At(0, 3, null), At(0, 0, new TriangleCollider(90, 5))));
        Assert.False(ColliderManager.IsCollided(At(0, -1, null), At(0, 0, new TriangleCollider(90, 5))));
        Assert.False(ColliderManager.IsCollided(At(3, 0.5f, null), At(0, 0, new TriangleCollider(90, 5))));
        // a circle behind the cone that reaches its tip still collides
        Assert.True(ColliderManager.IsCollided(At(0, -0.5f, new CircleCollider(1)), At(0, 0, new TriangleCollider(90, 5))));
    }

    [Fact]
    public void ACapsuleWhollyInsideAConeOrReachingItsEdgeByItsRadiusCollides()
    {
        TransformComponent cone = At(0, 0, new TriangleCollider(90, 5));
        // axis (0,2)-(0,2.5), radius 0.1: no edge crossed, all of it inside the cone
        Assert.True(ColliderManager.IsCollided(At(0, 2, new RectangleCollider(0.5f, 0.1f)), cone));
        // axis (-0.5,-1)-(0.5,-1) beside the tip (0,0), radius 1.2: the tip lies within the radius
        Assert.True(ColliderManager.IsCollided(cone, new TransformComponent(new Vector3(-0.5f, 0, -1), new Vector3(1, 0, 0), new RectangleCollider(1, 1.2f))));
    }
}
