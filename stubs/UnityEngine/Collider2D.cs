// Stand-in for Unity's Collider2D: a circle or an axis-aligned box that reports trigger overlaps.
using System;

namespace UnityEngine;

public abstract class Collider2D : Behaviour
{
    // Half width and half height in world units; a circle's radius in both
    internal abstract Vector2 extents { get; }

    internal bool isCircle => this is CircleCollider2D;

    // Whether this collider overlaps a shape centred at center
    internal bool Overlaps(Vector2 center, Vector2 otherExtents, bool otherIsCircle)
    {
        Vector2 distance = transform.position - (Vector3)center;
        float dx = Math.Abs(distance.x), dy = Math.Abs(distance.y);
        if (isCircle && otherIsCircle)
            return distance.magnitude < extents.x + otherExtents.x;
        if (!isCircle && !otherIsCircle)
            return dx < extents.x + otherExtents.x && dy < extents.y + otherExtents.y;
        // A circle against a box: the circle's centre is nearer to the box than its radius
        var box = isCircle ? otherExtents : extents;
        float radius = isCircle ? extents.x : otherExtents.x;
        var outside = new Vector2(Math.Max(dx - box.x, 0f), Math.Max(dy - box.y, 0f));
        return outside.magnitude < radius;
    }
}
