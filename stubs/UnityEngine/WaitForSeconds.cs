// Stand-in for Unity's WaitForSeconds: a coroutine waits this long in game time.
namespace UnityEngine;

public class WaitForSeconds
{
    internal float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}
