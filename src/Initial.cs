using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This class manages the first scene of game, it allows player to enter
/// the name of his project
/// </summary>
public class Initial : MonoBehaviour
{
    public static string gameName;

    private void Awake()
    {
        // Set to null every time we are coming to initial screen
        gameName = null;
    }

    // Load next scene when name of project is entered
    private void Update()
    {
        // The scene loads on the frame after a valid name is set.
        if (!string.IsNullOrEmpty(gameName))
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    // Set a name of project by string from UI
    public void SetGameName(string name)
    {
        // Rejects names that are empty or contain only spaces; other whitespace such as tabs still
        // passes.
        if (name == "" || name.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Length == 0)
            return;

        gameName = name;
    }
}
