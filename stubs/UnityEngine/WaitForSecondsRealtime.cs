// Stand-in for Unity's WaitForSecondsRealtime: a coroutine waits this long in real time.
namespace UnityEngine;

public class WaitForSecondsRealtime
{
    internal float seconds;

    public WaitForSecondsRealtime(float seconds)
    {
        this.seconds = seconds;
    }
}
