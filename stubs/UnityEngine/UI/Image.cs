// Stand-in for Unity's UI Image: draws nothing.
namespace UnityEngine.UI;

public class Image : Behaviour
{
    public Sprite sprite;
    public Color color = Color.white;
    public float fillAmount = 1f;
}
