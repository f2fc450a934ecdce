using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the start's commands
/// </summary>
public static class Play
{
    // Starts the program and plays into the game scene, loaded and not yet started
    public static void ToGame()
    {
        UnityEngine.Random.InitState(1);
        Engine.Start(Scenes.All);
        Program.Run("type Tester");
        Program.Run("click Start");
    }

    // Into the game with no enemies spawning, up to the frame where the cannons can shoot
    public static void ToQuietGame()
    {
        ToGame();
        EnemySpawner.Instance.isDisabled = true;
        Program.Run("wait 2");
    }

    // Copies the spawner's enemy prefab and lets it start
    public static Enemy Spawn(int index)
    {
        var prefab = EnemySpawner.Instance.spawnObjects[index].spawnPrefab;
        var enemy = UnityEngine.Object.Instantiate(prefab, Vector3.up * 20f, Quaternion.identity).GetComponent<Enemy>();
        Program.Run("wait 1");
        return enemy;
    }

    // The text shown under that name
    public static string Text(string name)
    {
        return UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>().First(t => t.gameObject.name == name).text;
    }

    public static T Find<T>()
    {
        return UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault();
    }

    public static int Count<T>()
    {
        return UnityEngine.Object.FindObjectsOfType<T>().Length;
    }
}
