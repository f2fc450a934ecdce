// Stand-in for Unity's ScriptableObject: a data asset outside the scene.
namespace UnityEngine;

public class ScriptableObject : Object
{
}
