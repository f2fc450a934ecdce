// Stand-in for Unity's Application.
namespace UnityEngine;

public static class Application
{
    // Ends the run after this frame
    public static void Quit()
    {
        Engine.quit = true;
    }
}
