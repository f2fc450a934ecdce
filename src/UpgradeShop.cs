/*
 * At start, instantiates one shopItemPrefab child per ShopItem asset and gives its ItemDisplay the
 * matching item.
 */
using UnityEngine;

public class UpgradeShop : MonoBehaviour
{
    public GameObject shopItemPrefab;
    
    public ShopItem[] shopItems;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < shopItems.Length; i++)
        {
            var item = Instantiate(shopItemPrefab, transform.position, Quaternion.identity, transform).GetComponent<ItemDisplay>();
            if (item == null)
            {
                Debug.LogError("There is no ItemDisplay component!");
                // Returning ends the loop, so later items get no display.
                return;
            }
            item.item = shopItems[i];
        }
    }
}
