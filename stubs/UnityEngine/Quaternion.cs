// Stand-in for Unity's Quaternion, in 2D: a rotation about the z axis.
namespace UnityEngine;

public struct Quaternion
{
    // Degrees, counterclockwise
    internal float angle;

    public static Quaternion identity => new Quaternion();

    public static Quaternion AngleAxis(float angle, Vector3 axis)
    {
        return new Quaternion { angle = angle * axis.z };
    }
}
