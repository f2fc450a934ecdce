// Stand-in for Unity's HideInInspector.
using System;

namespace UnityEngine;

public class HideInInspector : Attribute
{
}
