using System.Collections;
using UnityEngine;

/// <summary>
/// This class manages gameplay events: shots, hits and kills, pause, breaks and the end of the game
/// </summary>
public class GameplayManager : SingletonBehaviour<GameplayManager>
{
    public TheGame theGame;
    public GameTimer gameTimer;

    // Development progress added by each hit on an enemy
    public float progressPerHit;
    // Points earned by each kill
    public float pointsPerKill;
    // Real seconds that a break lasts
    public float breakDuration;

    private bool isPaused;
    private bool isOver;

    private void Start()
    {
        // Each Escape toggles pause
        GameController.Instance.OnPause += () => SetPause(!isPaused);
    }

    // A shot fired costs energy
    public void OnShoot(float amount)
    {
        StatsManager.Instance.DecreaseEnergy(amount);
    }

    // A hit on an enemy advances development; enemy is null when something else was hit
    public void OnEnemyDamage(Enemy enemy)
    {
        if (enemy == null) return;

        StatsManager.Instance.AddProgress(progressPerHit);
    }

    // A kill earns points
    public void OnEnemyDeath(Enemy enemy)
    {
        StatsManager.Instance.AddPoints(pointsPerKill);
    }

    // Shows the break screen and pauses the game for breakDuration real seconds
    public IEnumerator OnTakeABreak()
    {
        AnimationManager.Instance.OnBreak(true);
        SetPause(true);

        // Game time stands still during the pause, so the break is timed in real time
        yield return new WaitForSecondsRealtime(breakDuration);

        SetPause(false);
        AnimationManager.Instance.OnBreak(false);
    }

    // StatsManager calls this every frame while the goal is reached
    public void OnWin()
    {
        if (EndGame())
            AnimationManager.Instance.OnWin(true);
    }

    // StatsManager calls this every frame while motivation is out
    public void OnGameOver()
    {
        if (EndGame())
            AnimationManager.Instance.OnGameOver(true);
    }

    // Freezes or resumes game time and player control
    private void SetPause(bool state)
    {
        isPaused = state;
        Time.timeScale = state ? 0f : 1f;
        GameController.Instance.disablePlayerControl = state;
        AnimationManager.Instance.OnPause(state);
    }

    // Stops the timer, spawning and controls; false if the game has already ended
    private bool EndGame()
    {
        if (isOver) return false;
        isOver = true;

        gameTimer.StopTimer();
        UIManager.Instance.SetEndTime(gameTimer.GetFormattedTime());
        EnemySpawner.Instance.isDisabled = true;
        GameController.Instance.disablePlayerControl = true;
        GameController.Instance.disableOtherControl = true;
        return true;
    }
}
