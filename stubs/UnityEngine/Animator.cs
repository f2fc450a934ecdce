// Stand-in for Unity's Animator: plays nothing, and remembers the last trigger set.
using System.Collections.Generic;

namespace UnityEngine;

public class Animator : Behaviour
{
    private static readonly Dictionary<int, string> names = new Dictionary<int, string>();

    public string lastTrigger;

    public static int StringToHash(string name)
    {
        int hash = name.GetHashCode();
        names[hash] = name;
        return hash;
    }

    public void SetTrigger(int id)
    {
        lastTrigger = names[id];
    }
}
