// Stand-in for Unity's Time: a fixed frame of 1/60 s, scaled by timeScale.
namespace UnityEngine;

public static class Time
{
    public static float timeScale = 1f;

    public static float deltaTime => Engine.FrameTime * timeScale;

    public static float unscaledDeltaTime => Engine.FrameTime;

    // Game time since the start
    public static float time { get; internal set; }

    public static float realtimeSinceStartup { get; internal set; }
}
