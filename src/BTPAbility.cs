using UnityEngine;

/// <summary>
/// This ability increases amount of motivation by 100
/// </summary>
public class BTPAbility : MonoBehaviour, IAbility
{
    // Add 100 motivation points
    public void Use()
    {
        // Adds before the StatsManager clamp in Update, so any excess over maxMotivation is lost.
        StatsManager.Instance.Motivation += 100f;
    }
}
