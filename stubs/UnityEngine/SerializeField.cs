// Stand-in for Unity's SerializeField.
using System;

namespace UnityEngine;

public class SerializeField : Attribute
{
}
