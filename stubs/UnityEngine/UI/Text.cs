// Stand-in for Unity's UI Text: draws nothing; its width grows with its length.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text = "";
    public Color color = Color.white;

    // World units, a fifth of one a character
    public float preferredWidth => text.Length * 0.2f;
}
