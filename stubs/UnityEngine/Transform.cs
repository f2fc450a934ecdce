// Stand-in for Unity's Transform, in 2D: position, rotation about the z axis, scale and children.
using System;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Works in 2D only, unlike Unity: rotation is one angle about z, and Rotate reads only the axis' z
/// component.
/// </summary>
public class Transform : Component
{
    public Vector3 localPosition;
    public Vector3 localScale = new Vector3(1f, 1f, 1f);
    // Degrees about the z axis, counterclockwise, relative to the parent
    [SerializeField] internal float localAngle;

    internal List<Transform> children = new List<Transform>();
    private Transform parentTransform;

    // Setting the parent keeps the world position and rotation
    public Transform parent
    {
        get => parentTransform;
        // Reparenting keeps world position and angle but leaves localScale unchanged, unlike
        // Unity, which also keeps the world scale.
        set
        {
            var worldPosition = position;
            var worldAngle = angle;
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
            position = worldPosition;
            angle = worldAngle;
        }
    }

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.TransformPoint(localPosition);
        set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
    }

    public Quaternion rotation
    {
        get => new Quaternion { angle = angle };
        set => angle = value.angle;
    }

    public Vector3 eulerAngles => new Vector3(0f, 0f, Mathf.Repeat(angle, 360f));

    public Vector3 lossyScale => parent == null ? localScale : Scale(parent.lossyScale, localScale);

    public Vector3 up
    {
        get => TransformDirection(Vector3.up);
        set => angle = Vector2.SignedAngle(Vector2.up, value);
    }

    // World angle in degrees
    private float angle
    {
        get => (parent == null ? 0f : parent.angle) + localAngle;
        set => localAngle = value - (parent == null ? 0f : parent.angle);
    }

    public Vector3 TransformDirection(Vector3 direction)
    {
        return Turn(direction, angle);
    }

    public Vector3 TransformPoint(float x, float y, float z)
    {
        return TransformPoint(new Vector3(x, y, z));
    }

    public Vector3 TransformPoint(Vector3 point)
    {
        return position + Turn(Scale(point, lossyScale), angle);
    }

    // Turns about the axis' z component
    public void Rotate(Vector3 axis, float degrees)
    {
        localAngle += degrees * axis.z;
    }

    private Vector3 InverseTransformPoint(Vector3 point)
    {
        var scale = lossyScale;
        return Scale(Turn(point - position, -angle), new Vector3(1f / scale.x, 1f / scale.y, 1f / scale.z));
    }

    private static Vector3 Scale(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }

    private static Vector3 Turn(Vector3 v, float degrees)
    {
        float cos = Mathf.Cos(degrees * Mathf.Deg2Rad), sin = Mathf.Sin(degrees * Mathf.Deg2Rad);
        return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
    }
}
