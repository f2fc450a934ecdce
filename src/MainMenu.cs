using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    // Disabled panel with controls
    public GameObject controlsPanel;

    public void StartGame()
    {
        // Depends on build order: the game scene must follow the menu.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1); // start game
    }

    // Show panel with controls
    public void ShowControls()
    {
        controlsPanel.SetActive(true);
    }

    // Quit application
    public void QuitGame()
    {
        Application.Quit();
    }
}
