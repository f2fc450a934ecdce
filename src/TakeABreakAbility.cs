using UnityEngine;

/// <summary>
/// This ability pauses the game for some time
/// </summary>
public class TakeABreakAbility : MonoBehaviour, IAbility
{
    // Call OnTakeABreak <=> starts coroutine
    public void Use()
    {
        // Runs on this component, so disabling or destroying its GameObject stops the break
        // coroutine.
        StartCoroutine(GameplayManager.Instance.OnTakeABreak());
    }
}
