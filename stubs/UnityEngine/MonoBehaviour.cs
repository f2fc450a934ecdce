// Stand-in for Unity's MonoBehaviour: a script whose Awake, Start, Update, LateUpdate and
// OnTriggerEnter2D the engine calls by name.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool awoken;
    internal bool started;

    // Runs the coroutine to its first yield, then steps it each frame
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        var coroutine = new Coroutine { owner = this, routine = routine };
        Engine.Resume(coroutine);
        return coroutine;
    }
}
