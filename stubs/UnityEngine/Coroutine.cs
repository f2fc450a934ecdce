// Stand-in for Unity's Coroutine: a running IEnumerator and what it waits for.
using System.Collections;

namespace UnityEngine;

public class Coroutine
{
    internal MonoBehaviour owner;
    internal IEnumerator routine;
    // When it last yielded: frame, game time and real time
    internal int frame;
    internal float time;
    internal float realtime;
}
