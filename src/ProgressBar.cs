using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class manages progress bars
/// </summary>
public class ProgressBar : MonoBehaviour
{
    public float smoothness = 10f;
	
	/// <summary>
	/// Defaults to 1 so the division below works until a real maximum is set.
	/// </summary>
	public float MaxValue { get; set; } = 1f;

    [SerializeField]private Image backgroundImage; // background object behind bar image
    [SerializeField]private Image barImage; // bar object that shows bar change
    [SerializeField]private Text text; // text that shows precise value
    
    // The way text value will be shown
    [SerializeField]private TypeOfProgressText type;

    // Background color of bar
    public Color BackgroundColor 
    { 
        get => backgroundImage.color; 
        set => backgroundImage.color = value;
    }

    // Bar color
    public Color BarColor
    { 
        get => barImage.color; 
        set => barImage.color = value;
    } 
    public float CurrentValue { get; set; } = 0f;
    public float FillAmount { get => barImage.fillAmount; set => barImage.fillAmount = value; }

    private void Update()
    {
        // Clamp value
        CurrentValue = Mathf.Clamp(CurrentValue, 0f, MaxValue);

        // Change bar length
        FillAmount = Mathf.Lerp(FillAmount, CurrentValue / MaxValue, Time.unscaledDeltaTime * smoothness);

        // Show value
        switch (type)
        {
            case TypeOfProgressText.Percentage:
                float percentage = CurrentValue / MaxValue * 100f;

                // Show value without digits if its an integer, if not - show one
                // digit
                if (percentage == Mathf.Floor(percentage))
                {
                    text.text = percentage + "%";
                }
                else 
                {
                    text.text = percentage.ToString("F1") + "%";
                }
                break;
            case TypeOfProgressText.Fraction:
                // Shows raw float values with no rounding.
                text.text = CurrentValue + "/" + MaxValue;
                break;
        }
    }
}
