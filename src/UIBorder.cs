using UnityEngine;
using UnityEngine.UI;

public class UIBorder : MonoBehaviour
{
    public Sprite borderSprite;

    private Image border;

    // Start is called before the first frame update
    void Start()
    {
        // Unity allows only one Graphic per GameObject, so this object must not already have one.
        border = gameObject.AddComponent<Image>();
        border.sprite = borderSprite;
    }
}
