// Stand-in for Unity's Object: a destroyed object equals null, and the static calls that scripts make.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    // Set at the end of the frame in which the object is destroyed
    internal bool destroyed;

    // A destroyed object equals null, as in Unity
    public static bool operator ==(Object a, Object b)
    {
        bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
        return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b)
    {
        return !(a == b);
    }

    public static implicit operator bool(Object o)
    {
        return o != null;
    }

    public override bool Equals(object other)
    {
        return other is Object o && this == o;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    // Destroys the object at the end of the frame, or t seconds of game time later
    public static void Destroy(Object obj, float t = 0f)
    {
        Engine.destroys.Add((obj, Time.time + t));
    }

    // Keeps the object across scene loads
    public static void DontDestroyOnLoad(Object target)
    {
        ((GameObject)target).keep = true;
    }

    // Copies a prefab into the scene, with its children, components and inspector values
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent = null)
    {
        var copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
        var copy = Engine.Copy(original, copies);
        foreach (var (from, to) in copies)
        {
            foreach (var field in Engine.SerializedFields(from.GetType()))
            {
                field.SetValue(to, Engine.Remap(field.GetValue(from), copies));
            }
        }
        copy.transform.parent = parent;
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        Engine.Awaken(copy);
        return copy;
    }

    // The first component of the type on an active object in the scene
    public static Object FindObjectOfType(Type type)
    {
        return FindObjectsOfType<Component>().FirstOrDefault(type.IsInstanceOfType);
    }

    // Components of the type on active objects in the scene
    public static T[] FindObjectsOfType<T>()
    {
        return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
    }
}
