/*
 * Purchasable item asset: OnBuy checks the cost against StatsManager, subtracts it, then resolves
 * abilityName to a type and calls Use on a scene object of that type.
 */
using System;
using UnityEngine;

[CreateAssetMenu]
public class ShopItem : ScriptableObject
{
    public string title;
    public string description;
    public Sprite sprite;
    public Stats cost;
    public string abilityName;

    public void OnBuy()
    {
        var statsManager = StatsManager.Instance;
        if (statsManager.IsAbleToBuy(cost))
        {
            statsManager.SubtractStats(cost);
            // Type.GetType needs the full type name, assembly-qualified if outside this assembly,
            // or it returns null.
            var abilityType = Type.GetType(abilityName);
            if (abilityType == null)
            {
                Debug.LogError("Ability with name " + abilityName + " not found!");
                return;
            }
            ((IAbility)FindObjectOfType(abilityType)).Use();
        }
    }
}
