using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class counts and shows time
/// </summary>
public class GameTimer : MonoBehaviour
{
    public Text timeText;
    private bool isStopped;

    // Some in-game time parameters
    // Example: 1051 => 6 weeks 1 days 19 hours
    public int OneWeek { get => 168; }
    public int OneDay { get => 24; }
    public int OneHour { get => 1; }
    public float PassedTime { get; set; }

    private void Update()
    {
        // Freezes the timer
        if (isStopped) return;

        // Initially passed time is 0
        PassedTime += Time.deltaTime;

        timeText.text = GetFormattedTime();
    }

    // Returns formatted time
    public string GetFormattedTime()
    {
        // Get value of units
        int weeks = (int)PassedTime / OneWeek;
        // Reduced modulo 7 so whole weeks are not counted twice.
        int days = (int)PassedTime / OneDay % 7;
        int hours = (int)PassedTime / OneHour % OneDay;

        // Format string "0 weeks 0 days 0 hours"
        string str = "";

        if (weeks != 0)
            str += string.Format("{0:0} weeks ", weeks);

        if (days != 0)
            str += string.Format("{0:0} days ", days);

        // Hours always show, even at zero.
        str += string.Format("{0:0} hours", hours);

        return str;
    }

    // Stop the timer
    public void StopTimer()
    {
        isStopped = true;
    }

    // Continue the timer
    public void StartTimer()
    {
        isStopped = false;
    }

    // Reset the timer to zero
    public void ResetTimer()
    {
        PassedTime = 0;
    }
}
