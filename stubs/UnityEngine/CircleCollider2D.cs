// Stand-in for Unity's CircleCollider2D.
using System;

namespace UnityEngine;

public class CircleCollider2D : Collider2D
{
    public float radius = 0.5f;

    internal override Vector2 extents
    {
        get
        {
            var scale = transform.lossyScale;
            float r = radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y));
            return new Vector2(r, r);
        }
    }
}
