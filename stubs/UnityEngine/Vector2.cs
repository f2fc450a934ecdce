// Stand-in for Unity's Vector2.
using System;

namespace UnityEngine;

/// <summary>
/// Lacks Unity's == and != operators, which compare within a small tolerance, and most of its other
/// members.
/// </summary>
public struct Vector2
{
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 up => new Vector2(0f, 1f);

    public float magnitude => MathF.Sqrt(x * x + y * y);

    public static Vector2 operator +(Vector2 a, Vector2 b)
    {
        return new Vector2(a.x + b.x, a.y + b.y);
    }

    public static Vector2 operator -(Vector2 a, Vector2 b)
    {
        return new Vector2(a.x - b.x, a.y - b.y);
    }

    public static Vector2 operator *(Vector2 a, float d)
    {
        return new Vector2(a.x * d, a.y * d);
    }

    public static implicit operator Vector3(Vector2 v)
    {
        return new Vector3(v.x, v.y);
    }

    public static implicit operator Vector2(Vector3 v)
    {
        return new Vector2(v.x, v.y);
    }

    // Degrees from one direction to the other, counterclockwise positive
    public static float SignedAngle(Vector2 from, Vector2 to)
    {
        return MathF.Atan2(from.x * to.y - from.y * to.x, from.x * to.x + from.y * to.y) * Mathf.Rad2Deg;
    }

    public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
    {
        var difference = target - current;
        float distance = difference.magnitude;
        return distance <= maxDistanceDelta ? target : current + difference * (maxDistanceDelta / distance);
    }
}
