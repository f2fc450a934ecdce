// Stand-in for Unity's BoxCollider2D, kept axis-aligned.
using System;

namespace UnityEngine;

public class BoxCollider2D : Collider2D
{
    public Vector2 size = new Vector2(1f, 1f);

    internal override Vector2 extents
    {
        get
        {
            var scale = transform.lossyScale;
            return new Vector2(Math.Abs(size.x * scale.x) / 2f, Math.Abs(size.y * scale.y) / 2f);
        }
    }
}
