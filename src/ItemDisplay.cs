using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class manages visual part of one specific ShopItem
/// </summary>
public class ItemDisplay : MonoBehaviour
{
    // Stores ShopItem
    public ShopItem item;

    // Visual parts of item
    public Image itemImage;
    public Text itemTitle;
    public Text itemDescription;
    public Text itemCost;
    public Button buyButton;

    private void Start()
    {
        // Check if ItemDisplay doesnt have an actual ShopItem
        if (item == null)
        {
            Debug.LogError("No item in " + gameObject.name);
            return;
        }

        // Init visual part
        itemImage.sprite = item.sprite;
        itemTitle.text = item.title;
        itemDescription.text = item.description;
        // Shows the cost value's own ToString.
        itemCost.text = item.cost.ToString();

        // Bind click action to button
        buyButton.onClick.AddListener(item.OnBuy);
    }
}
