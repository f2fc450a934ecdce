// Stand-in for Unity's SceneManager: scenes by build index, from Engine.scenes.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    internal static int active;
    // Loaded at the end of the frame
    internal static int? pending;

    public static Scene GetActiveScene()
    {
        return new Scene { buildIndex = active };
    }

    public static void LoadScene(int sceneBuildIndex)
    {
        pending = sceneBuildIndex;
    }
}
