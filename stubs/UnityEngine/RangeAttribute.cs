// Stand-in for Unity's RangeAttribute: the inspector's slider limits.
using System;

namespace UnityEngine;

public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}
