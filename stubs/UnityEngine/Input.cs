// Stand-in for Unity's Input: the keys that Engine.Step holds this frame.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
    internal static HashSet<KeyCode> previous = new HashSet<KeyCode>();

    public static bool GetKey(KeyCode key)
    {
        return held.Contains(key);
    }

    // Held this frame, not the frame before
    public static bool GetKeyDown(KeyCode key)
    {
        return held.Contains(key) && !previous.Contains(key);
    }

    // Held the frame before, not this frame
    public static bool GetKeyUp(KeyCode key)
    {
        return previous.Contains(key) && !held.Contains(key);
    }
}
