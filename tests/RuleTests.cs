/*
 * Checks the rules the jobs rest on: Stats arithmetic, comparison and printing, the timer's text,
 * refused names and purchases, shots needing energy, invincibility, the spawn interval and a
 * single ending. Most tests start through Play, so they share its seeded start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The rules that the jobs rest on
/// </summary>
public class RuleTests
{
    [Fact]
    public void StatsCompareFieldByFieldAndPrintTheirNonZeroFields()
    {
        var price = new Stats { points = 3f, energy = 2f };
        var sum = price + new Stats { motivation = 1f };
        Assert.True(sum == new Stats { points = 3f, energy = 2f, motivation = 1f });
        Assert.True(sum - price == new Stats { motivation = 1f });
        // Comparison is field by field, so points 1 and energy 1 are neither >= nor <= each other.
        Assert.True(sum >= price && price <= sum && sum != price);
        Assert.False(new Stats { points = 1f } >= new Stats { energy = 1f });
        Assert.False(new Stats { points = 1f } <= new Stats { energy = 1f });

        // Only non-zero fields print, in the order points, energy, motivation; all zero prints an
        // empty string.
        Assert.Equal("3 points, 2 energy", price.ToString());
        Assert.Equal("3 points, 2 energy, 1 motivation", sum.ToString());
        Assert.Equal("", new Stats().ToString());
    }

    [Fact]
    public void TimerCountsHoursAsWeeksDaysAndHours()
    {
        var timer = new GameObject("Timer").AddComponent<GameTimer>();
        timer.PassedTime = 1051f;
        // 1051 hours are 6 weeks (1008), 1 day (24) and 19 hours.
        Assert.Equal("6 weeks 1 days 19 hours", timer.GetFormattedTime());
        timer.PassedTime = 24f;
        // Zero weeks are left out, but zero hours still print.
        Assert.Equal("1 days 0 hours", timer.GetFormattedTime());
    }

    [Fact]
    public void BlankNamesAreRefused()
    {
        Engine.Start(Scenes.All);
        Program.Run("type ");
        Program.Run("type    ");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void BuyingWithoutEnoughResourcesDoesNothing()
    {
        Play.ToQuietGame();
        StatsManager.Instance.Points = 10f;
        StatsManager.Instance.Energy = 50f;
        // Coffee costs 20 points, so 10 buys nothing and energy stays at 50.
        Program.Run("click Coffee");
        Assert.Equal(10f, StatsManager.Instance.Points);
        Assert.Equal(50f, StatsManager.Instance.Energy);
    }

    [Fact]
    public void NoShotWithoutEnergy()
    {
        Play.ToQuietGame();
        StatsManager.Instance.Energy = 0f;
        Program.Run("hold Space 1");
        Assert.Equal(0, Play.Count<Projectile>());
        Assert.True(UIManager.Instance.energyHint.enabled);
    }

    [Fact]
    public void InvincibilityKeepsMotivation()
    {
        Play.ToQuietGame();
        Play.Find<TheGame>().enableInvincibility = true;
        var bug = Play.Spawn(0);
        bug.transform.position = new Vector3(1.2f, 0f);
        Program.Run("wait 1");
        Assert.True(bug == null);
        Assert.Equal(100f, StatsManager.Instance.Motivation);
    }

    /// <summary>
    /// The interval drops half a second per full quarter of progress: 99 holds three quarters, so 3
    /// - 1.5 = 1.5 s.
    /// </summary>
    [Theory]
    [InlineData(0f, 3f)]
    [InlineData(25f, 2.5f)]
    [InlineData(50f, 2f)]
    [InlineData(99f, 1.5f)]
    public void SpawnIntervalFollowsTheQuarterOfProgress(float progress, float seconds)
    {
        Play.ToGame();
        StatsManager.Instance.AddProgress(progress);
        var spawner = EnemySpawner.Instance;
        Program.Run("wait 1");
        Assert.Single(spawner.Enemies);
        int frames = 0;
        // Counts frames until a second enemy appears; the cap of 1000 ends a run where none does.
        for (; spawner.Enemies.Count == 1 && frames < 1000; frames++)
        {
            Program.Run("wait 1");
        }
        Assert.InRange(frames, seconds * 60f, seconds * 60f + 2f);
    }

    [Fact]
    public void TheGameEndsOnce()
    {
        Play.ToQuietGame();
        StatsManager.Instance.Motivation = 0f;
        Program.Run("wait 1");
        Assert.Equal("Show", AnimationManager.Instance.gameOverAnim.lastTrigger);
        string time = UIManager.Instance.gameOverTime.text;
        // Reaching the goal after a game over must neither show the win nor change the win time
        // text.
        StatsManager.Instance.AddProgress(100f);
        Program.Run("wait 120");
        Assert.Null(AnimationManager.Instance.winAnim.lastTrigger);
        Assert.Equal(time, UIManager.Instance.winTime.text);
    }
}
