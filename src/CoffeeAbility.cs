using UnityEngine;

/// <summary>
/// This ability adds 50 energy points
/// </summary>
public class CoffeeAbility : MonoBehaviour, IAbility
{
    // Add 50 energy points
    public void Use()
    {
        // Energy above maxEnergy is clamped away on the next StatsManager Update.
        StatsManager.Instance.Energy += 50f;
    }
}
