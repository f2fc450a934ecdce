using UnityEngine;

/// <summary>
/// This abilities adds an additional cannon and sets energy consumption 
/// of all cannons to 30% from its initial value
/// </summary>
public class CannonsAbility : MonoBehaviour, IAbility
{
    // Add additional cannon
    public void Use()
    {
        // Each use adds one cannon to theGame.cannonsAmount.
        GameplayManager.Instance.theGame.cannonsAmount++;

        // Multiplicative, so repeated uses compound: two uses leave 0.09 of the original
        // consumption.
        GameplayManager.Instance.theGame.energyConsumption *= 0.3f;
    }
}
