using UnityEngine;

/// <summary>
/// This class manages stats of resources such as Points, Energy etc.
/// </summary>
public class StatsManager : SingletonBehaviour<StatsManager>
{
    public float maxEnergy;
    public float maxMotivation;
    public float progressGoal;
    private Stats stats;

    private GameplayManager gameplayManager;

    public float Points { get => stats.points; set => stats.points = value; }
    public float Energy { get => stats.energy; set => stats.energy = value; }
    public float Motivation { get => stats.motivation; set => stats.motivation = value; }
    public float CurrentProgress { get; private set; }

    // Init stats with their maximum values
    private void Start()
    {
        gameplayManager = GameplayManager.Instance;

        Energy = maxEnergy;
        Motivation = maxMotivation;
    }

    // Check for win/looose conditions and clamp stats
    private void Update()
    {
        // UI
        UIManager.Instance.energyHint.enabled = IsEnergyOut();

        // If player has no motivation points - game over
        if (IsMotivationOut())
        {
            // Called every frame while motivation is zero, not only once.
            gameplayManager.OnGameOver();
        }

        // If finished project progress (or reached goal) - win the game
        if (IsGoalReached())
        {
            // Called every frame while the goal is met, and can happen in the same frame as game
            // over.
            gameplayManager.OnWin();
        }

        // Clamping runs after the checks, so an ability overflow shows for at most one frame
        // before it is cut.
        ClampStats();
    }

    // Checks whether player has enough resources to proceed purchase
    public bool IsAbleToBuy(Stats stats)
    {
        // Every field of the price must be covered; a zero field always passes.
        return Points >= stats.points &&
               Energy >= stats.energy &&
               Motivation >= stats.motivation;
    }

    // Use given amount of resources
    public void SubtractStats(Stats stats)
    {
        // Assumes IsAbleToBuy passed, because nothing here stops values going negative.
        this.stats -= stats;
    }

    // Checks if player has no energy points
    public bool IsEnergyOut()
    {
        return Energy <= 0;
    }

    // Checks if player has no motivation points
    public bool IsMotivationOut()
    {
        return Motivation <= 0;
    }

    // Adds progress to player (can be negative)
    public void AddProgress(float amount)
    {
        // Progress is never clamped, so it can go below zero or past the goal.
        CurrentProgress += amount;
    }

    // Adds points to player (can be negative)
    public void AddPoints(float amount)
    {
        Points += amount;
        // The animation plays even when the amount is negative.
        AnimationManager.Instance.OnAddPoints();
    }

    // Decreases energy points of player (can be negative)
    public void DecreaseEnergy(float amount)
    {
        Energy -= amount;
    }

    // Decreases motivation points of player (can be negative)
    public void DecreaseMotivation(float amount)
    {
        Motivation -= amount;
    }

    // Clamps stats to their maximum limits
    public void ClampStats()
    {
        // Energy and motivation are held in [0, max]; points and progress are not limited.
        Energy = Mathf.Clamp(Energy, 0, maxEnergy);
        Motivation = Mathf.Clamp(Motivation, 0, maxMotivation);
    }

    // Checks if goal is reached (win conditions)
    public bool IsGoalReached()
    {
        return CurrentProgress >= progressGoal;
    }
}
