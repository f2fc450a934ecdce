// Stand-in for Unity's Rigidbody2D: marks an object whose colliders report trigger contacts.
namespace UnityEngine;

public class Rigidbody2D : Component
{
}
