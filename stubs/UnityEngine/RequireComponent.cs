// Stand-in for Unity's RequireComponent: the scenes add the required components themselves.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute
{
    public RequireComponent(Type type)
    {
    }
}
