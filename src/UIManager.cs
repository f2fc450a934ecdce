using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class manages UI
/// </summary>
public class UIManager : SingletonBehaviour<UIManager>
{
    // Title texts
    public Text gameName;

    // Title screens
    public GameObject pauseScreen;
    public GameObject winScreen;
    public GameObject gameOverScreen;
    public GameObject exceptionScreen;
    public GameObject breakScreen;

    // Info texts
    public Text pointsText;
    public Text progressHint;
    public Text energyHint;
    public Text motivationHint;
    public Text winTime;
    public Text gameOverTime;

    // Progress bars
    public ProgressBar developmentBar;
    public ProgressBar energyBar;
    public ProgressBar motivationBar;

    private void Start()
    {
        // Set game name
        gameName.text = Initial.gameName;

        // Active all title screens
        winScreen.SetActive(true);
        // The end screens stay active and are shown and hidden by AnimationManager triggers rather
        // than SetActive.
        gameOverScreen.SetActive(true);
        pauseScreen.SetActive(true);
        breakScreen.SetActive(true);
        // The exception screen is driven by SetActive, unlike the others.
        exceptionScreen.SetActive(false);

        // Set max values on progress bars
        SetMaxValuesOnBars();
    }

    private void LateUpdate()
    {
        // Update points
        UpdatePoints();

        // Update progress bars
        UpdateProgressBars();
    }

    // Set end screens time
    public void SetEndTime(string time)
    {
        // Both end screens get the same text, so either can be shown.
        gameOverTime.text = winTime.text = "Your time: " + time;
    }

    // Set max values on progress bars depending on chosen dificulty mode
    public void SetMaxValuesOnBars()
    {
        // Must run after StatsManager has its configured values; bars divide by MaxValue.
        developmentBar.MaxValue = StatsManager.Instance.progressGoal;
        energyBar.MaxValue = StatsManager.Instance.maxEnergy;
        motivationBar.MaxValue = StatsManager.Instance.maxMotivation;
    }

    // Show warning screen and disable input
    public void SetExceptionScreen(bool state)
    {
        // Turns off movement, shooting and pause together until it is called with false.
        GameController.Instance.disablePlayerControl = state;
        GameController.Instance.disableOtherControl = state;

        exceptionScreen.SetActive(state);
    }

    // Update points
    public void UpdatePoints()
    {
        pointsText.text = "<color=#202020>Points:</color> " + StatsManager.Instance.Points;
    }

    // Update progress bars
    public void UpdateProgressBars()
    {
        developmentBar.CurrentValue = StatsManager.Instance.CurrentProgress;
        energyBar.CurrentValue = StatsManager.Instance.Energy;
        motivationBar.CurrentValue = StatsManager.Instance.Motivation;
    }
}
