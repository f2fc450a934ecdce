// Stand-in for Unity's Physics2D: overlap queries only.
using System.Linq;

namespace UnityEngine;

public static class Physics2D
{
    // The first enabled collider in the box, or null
    public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle)
    {
        return Object.FindObjectsOfType<Collider2D>().FirstOrDefault(c => c.enabled && c.Overlaps(point, size * 0.5f, false));
    }
}
