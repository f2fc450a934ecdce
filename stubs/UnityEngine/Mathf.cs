// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine;

/// <summary>
/// Offers only a few of Unity's Mathf members.
/// </summary>
public static class Mathf
{
    public const float Deg2Rad = MathF.PI / 180f;
    public const float Rad2Deg = 180f / MathF.PI;

    public static float Cos(float f) => MathF.Cos(f);

    public static float Sin(float f) => MathF.Sin(f);

    public static float Abs(float f) => MathF.Abs(f);

    public static float Floor(float f) => MathF.Floor(f);

    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);

    // Wraps t into [0, length)
    public static float Repeat(float t, float length) => t - Floor(t / length) * length;

    // Lerp along the shorter way round the circle
    public static float LerpAngle(float a, float b, float t)
    {
        float delta = Repeat(b - a, 360f);
        if (delta > 180f) delta -= 360f;
        return Lerp(a, a + delta, t);
    }
}
