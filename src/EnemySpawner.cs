using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class determines what enemy will be spawned and how often it will appear
/// </summary>
public class EnemySpawner : SingletonBehaviour<EnemySpawner>
{
    public bool isDisabled;

    // Contains all enemy prefabs with chance of spawning
    public SpawnObject[] spawnObjects;

    // Stores spawning rates for every 4th part of goal progress
    public float[] spawnRates; // each spawn rate per fourth

    // Enemy target
    public Transform target;
    /// <summary>
    /// Seconds between spawns, chosen from spawnRates by progress quarter.
    /// </summary>
    private float spawnRate;

    // List of all enemies that currently in game
    public List<Enemy> Enemies { get; set; }

    private GameplayManager gameplayManager;

    private float passedTime;
    private bool allowIncreasing;

    private void Start()
    {
        gameplayManager = GameplayManager.Instance;

        // Init enemy list
        Enemies = new List<Enemy>();
    }

    private void Update()
    {
        if (isDisabled) return;

        // With progress at or above the goal no branch matches, so the previous rate is kept.
        IncreaseSpawnRate();

        // Check if its time to spawn an enemy
        if (passedTime <= 0)
        {
            // Spawns on the very first frame because passedTime starts at zero.
            var newEnemy = ChooseEnemyToSpawn();
            SpawnEnemy(newEnemy);

            // Reset time to spawn next enemy
            passedTime = spawnRate;
        }
        else // Tick time
        {
            passedTime -= Time.deltaTime;
        }
    }

    // Depends on the game progress (point/goal ratio), increases spawning rate
    private void IncreaseSpawnRate()
    {
        // With progressGoal 100: below 25 uses index 0, below 50 index 1, below 75 index 2, below
        // 100 index 3. spawnRates needs at least four entries.
        if (StatsManager.Instance.CurrentProgress < StatsManager.Instance.progressGoal / 4f)
            spawnRate = spawnRates[0];

        else if (StatsManager.Instance.CurrentProgress < (StatsManager.Instance.progressGoal / 4f) * 2f)
            spawnRate = spawnRates[1];

        else if (StatsManager.Instance.CurrentProgress < (StatsManager.Instance.progressGoal / 4f) * 3f)
            spawnRate = spawnRates[2];

        else if (StatsManager.Instance.CurrentProgress < (StatsManager.Instance.progressGoal / 4f) * 4f)
            spawnRate = spawnRates[3];
    }

    /* 
     * Chances list: 20 40 10 30
     * 
     * Pick value between [0; sum of chances]
     * 
     * Choose enemy from a list by decreasing given value
     * by previous chances: 
     * 
     * If the given value is 40, so after deducting 20 from
     * the given value, 20 remains. And here we choose the second enemy, because
     * the value is less than 40.
     */
    private GameObject ChooseEnemyToSpawn()
    {
        // Determine maxChance
        float maxChance = 0;
        // Total weight; chances need not sum to 100.
        foreach (var spawn in spawnObjects)
        {
            maxChance += spawn.spawnChance;
        }

        // Decrease given value by chances of enemy
        float randomValue = Random.value * maxChance;
        for (int i = 0; i < spawnObjects.Length; i++)
        {
            // A zero chance entry is never picked by the loop, since randomValue is never below
            // zero there.
            if (randomValue < spawnObjects[i].spawnChance)
            {
                // Return prefab of enemy
                return spawnObjects[i].spawnPrefab;
            }

            randomValue -= spawnObjects[i].spawnChance;
        }

        // If smth goes wrong
        return spawnObjects[spawnObjects.Length - 1].spawnPrefab;
    }

    private void SpawnEnemy(GameObject enemyPrefab)
    {
        // The spawner position is only a start point; each enemy's Spawn then moves it.
        var enemy = Instantiate(enemyPrefab, transform.position, Quaternion.identity).GetComponent<Enemy>();

        // Add enemy to list
        Enemies.Add(enemy);
    }
}
