// Stand-in for Unity's CreateAssetMenuAttribute: an editor menu entry.
using System;

namespace UnityEngine;

public class CreateAssetMenuAttribute : Attribute
{
    public string fileName;
    public string menuName;
}
