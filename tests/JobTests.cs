/*
 * Plays the game through text commands, from the name prompt through the menu into play, and
 * checks what each step leaves in scenes, stats, UI texts and animation triggers. Each test
 * restarts the static engine, through Engine.Start or Play, before its commands. The frame counts
 * here treat "wait N" as N frames of 1/60 s and "hold" as keys kept down for that many frames.
 * Play.ToGame seeds Random with 1, so spawns repeat between runs.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test for each job of the game, played from the start
/// </summary>
public class JobTests
{
    [Fact]
    public void ValidNameLoadsTheMenuAndTitlesTheGame()
    {
        Engine.Start(Scenes.All);
        // A valid name makes build index 1, the menu, active as soon as the command returns, with
        // no wait.
        Program.Run("type My Game");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Program.Run("click Start");
        Program.Run("wait 1");
        Assert.Equal("My Game", UIManager.Instance.gameName.text);
    }

    [Fact]
    public void MenuShowsControlsStartsAndQuits()
    {
        Engine.Start(Scenes.All);
        Program.Run("type Tester");
        Program.Run("click Controls");
        Assert.True(Play.Find<MainMenu>().controlsPanel.activeSelf);
        // Quit only raises Engine.quit and leaves the menu working, so Start still loads build
        // index 2 afterwards.
        Program.Run("click Quit");
        Assert.True(Engine.quit);
        Program.Run("click Start");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MusicPlaysAcrossScenesAndAnUnknownSoundLogsAnError()
    {
        // The first AudioSource on an active object must still be playing and looping in the game
        // scene.
        Play.ToGame();
        var music = Play.Find<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.True(music.loop);

        var output = new StringWriter();
        var console = Console.Out;
        // Console output is captured only around the call, then restored, so the error line can be
        // searched for.
        Console.SetOut(output);
        AudioManager.Instance.Play("Applause");
        Console.SetOut(console);
        Assert.Contains("Error: Sound Applause not found", output.ToString());
    }

    [Fact]
    public void HorizontalKeysTurnTheGameAndItsCannonsEased()
    {
        Play.ToQuietGame();
        var theGame = Play.Find<TheGame>();
        Program.Run("hold LeftArrow+RightArrow 10");
        Assert.Equal(0f, theGame.transform.eulerAngles.z);

        // Right turns clockwise; the first frame moves a sixth of the full 3 degree step
        Program.Run("hold RightArrow 1");
        Assert.Equal(359.5f, theGame.transform.eulerAngles.z, 3);
        // Sixty frames in all turn it clockwise; eulerAngles reads in [0, 360), so subtracting 360
        // gives the negative angle SignedAngle reports, e.g. 330 becomes -30.
        Program.Run("hold RightArrow 59");
        float angle = theGame.transform.eulerAngles.z - 360f;
        var cannon = Play.Find<Cannon>();
        // The cannon must sit on the ray at that angle from the origin and point along it.
        Assert.Equal(angle, Vector2.SignedAngle(Vector2.up, cannon.transform.position), 2);
        Assert.Equal(angle, Vector2.SignedAngle(Vector2.up, cannon.transform.up), 2);
    }

    [Fact]
    public void EveryCannonShootsOutwardOncePerShootingRate()
    {
        Play.ToQuietGame();
        // Ten frames of Space give one projectile for each of the two cannons and leave energy at
        // 98.
        Program.Run("hold Space 10");
        Assert.Equal(2, Play.Count<Projectile>());
        Assert.Equal(98f, StatsManager.Instance.Energy);
        foreach (var projectile in UnityEngine.Object.FindObjectsOfType<Projectile>())
        {
            var position = projectile.transform.position;
            // A positive dot product of position and velocity means the shot moves away from the
            // origin.
            Assert.True(position.x * projectile.Velocity.x + position.y * projectile.Velocity.y > 0f);
        }
        // A second ten-frame hold costs 2 more energy, one more volley.
        Program.Run("hold Space 10");
        Assert.Equal(96f, StatsManager.Instance.Energy);
    }

    [Fact]
    public void EnemiesComeByWeightFromTheirSpawnPlaces()
    {
        Play.ToGame();
        var spawner = EnemySpawner.Instance;
        // With the second entry's chance at 0, only the first, a bug, can be drawn.
        spawner.spawnObjects[1].spawnChance = 0f;
        Program.Run("wait 2");
        var bug = Play.Find<Bug>();
        float distance = ((Vector2)bug.transform.position).magnitude;
        // Precision 0 rounds both values to whole numbers, so the bug must appear between 11.5 and
        // 12.5 units out.
        Assert.Equal(12f, distance, 0);
        Assert.InRange(bug.transform.localScale.x, 0.8f, 1.2f);
        Program.Run("wait 60");
        Assert.True(((Vector2)bug.transform.position).magnitude < distance - 1f);

        spawner.spawnObjects[0].spawnChance = 0f;
        spawner.spawnObjects[1].spawnChance = 1f;
        // Two, sixty and 125 frames make 187 since the start, past the 180 that a 3 s interval at
        // zero progress needs, so one more enemy, an exception, has come while the bug lives.
        Program.Run("wait 125");
        var exception = Play.Find<ExceptionEnemy>();
        Assert.Equal(1, Play.Count<Bug>());
        Assert.EndsWith("Exception", exception.text.text);
        // The collider is as wide as the text, which the stub measures at 0.2 units a character.
        Assert.Equal(exception.text.preferredWidth, exception.GetComponent<BoxCollider2D>().size.x);
        Assert.InRange(Math.Abs(exception.transform.position.x), 11f, 12f);
        Assert.Equal(Color.white, exception.text.color);
        exception.Health = 10f;
        Program.Run("wait 1");
        Assert.Equal(exception.colors[0], exception.text.color);
    }

    [Fact]
    public void HitsAdvanceDevelopmentAndKillsEarnPoints()
    {
        Play.ToQuietGame();
        var bug = Play.Spawn(0);
        bug.transform.position = new Vector3(0f, 3f);
        bug.Speed = 0f;
        bug.Health = 20f;
        Program.Run("hold Space 1");
        Program.Run("wait 20");
        // The expected values mean each volley lands one hit: 10 damage, 1 progress and no points.
        Assert.Equal(10f, bug.Health);
        Assert.Equal(1f, StatsManager.Instance.CurrentProgress);
        Assert.Equal(0f, StatsManager.Instance.Points);

        Program.Run("hold Space 1");
        Program.Run("wait 20");
        // The second hit kills it, so the destroyed bug equals null and the kill earns 10 points.
        Assert.True(bug == null);
        Assert.Equal(2f, StatsManager.Instance.CurrentProgress);
        Assert.Equal(10f, StatsManager.Instance.Points);
        Assert.Equal("JumpOut", AnimationManager.Instance.pointsAnim.lastTrigger);
        // Two hits and one death
        Assert.Equal(3, Play.Count<ParticleSystem>());
    }

    [Fact]
    public void EnemiesThatGetThroughCostMotivationAndExceptionsBlockControls()
    {
        Play.ToQuietGame();
        var bug = Play.Spawn(0);
        // At 1.2 units out the bug gets through within a frame and costs 10 motivation.
        bug.transform.position = new Vector3(1.2f, 0f);
        Program.Run("wait 1");
        Assert.True(bug == null);
        Assert.Equal(90f, StatsManager.Instance.Motivation);

        Play.Spawn(1).transform.position = new Vector3(1.5f, 0f);
        Program.Run("wait 1");
        Assert.Equal(70f, StatsManager.Instance.Motivation);
        Assert.True(UIManager.Instance.exceptionScreen.activeSelf);
        // While the exception screen is up, RightArrow must not turn the game; after OK it must.
        Program.Run("hold RightArrow+Escape 10");
        Assert.Equal(0f, Play.Find<TheGame>().transform.eulerAngles.z);
        Program.Run("click OK");
        Assert.False(UIManager.Instance.exceptionScreen.activeSelf);
        Program.Run("hold RightArrow 10");
        Assert.NotEqual(0f, Play.Find<TheGame>().transform.eulerAngles.z);
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Play.ToQuietGame();
        var timer = Play.Find<GameTimer>();
        // GetKeyDown needs Escape up the frame before, so this press pauses, and the press below,
        // after 60 frames without Escape, counts anew.
        Program.Run("hold Escape 1");
        float passed = timer.PassedTime;
        Program.Run("hold RightArrow 60");
        Assert.Equal("Show", AnimationManager.Instance.pauseAnim.lastTrigger);
        Assert.Equal(passed, timer.PassedTime);
        Assert.Equal(0f, Play.Find<TheGame>().transform.eulerAngles.z);

        Program.Run("hold Escape 1");
        Assert.Equal("Hide", AnimationManager.Instance.pauseAnim.lastTrigger);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GameController.Instance.disablePlayerControl);
    }

    [Fact]
    public void ReachingTheGoalWinsAndStopsTheGame()
    {
        Play.ToGame();
        // Sixty-one frames pass before the goal, so the win screen reports 1 hours.
        Program.Run("wait 61");
        StatsManager.Instance.AddProgress(100f);
        Program.Run("wait 1");
        Assert.Equal("Show", AnimationManager.Instance.winAnim.lastTrigger);
        Assert.Equal("Your time: 1 hours", UIManager.Instance.winTime.text);
        float passed = Play.Find<GameTimer>().PassedTime;
        Program.Run("hold RightArrow 60");
        Assert.Equal(passed, Play.Find<GameTimer>().PassedTime);
        Assert.True(EnemySpawner.Instance.isDisabled);
        Assert.Equal(0f, Play.Find<TheGame>().transform.eulerAngles.z);
    }

    [Fact]
    public void ShopShowsItemsAndBuyingUsesTheirAbilities()
    {
        Play.ToQuietGame();
        var display = Play.Find<ItemDisplay>();
        Assert.Equal("Coffee", display.itemTitle.text);
        Assert.Equal("+50 energy", display.itemDescription.text);
        Assert.Equal("20 points", display.itemCost.text);
        Assert.NotNull(display.itemImage.sprite);

        var stats = StatsManager.Instance;
        stats.Points = 200f;
        stats.Energy = 10f;
        Program.Run("click Coffee");
        Assert.Equal(60f, stats.Energy);
        stats.Motivation = 0f;
        Program.Run("click BTP");
        Assert.Equal(100f, stats.Motivation);
        Program.Run("click More cannons");
        Assert.Equal(3, Play.Count<Cannon>());
        Assert.Equal(0.3f, Play.Find<TheGame>().energyConsumption, 5);
        Program.Run("click Take a break");
        Assert.Equal("Show", AnimationManager.Instance.breakAnim.lastTrigger);
        // A break sets timeScale to 0, so deltaTime is 0 and the break ends on unscaled time: 300
        // frames are 5 s.
        Assert.Equal(0f, Time.timeScale);
        Program.Run("wait 300");
        Assert.Equal("Hide", AnimationManager.Instance.breakAnim.lastTrigger);
        Assert.Equal(1f, Time.timeScale);
        // The four purchases took 120 of the 200 points.
        Assert.Equal(80f, stats.Points);
    }

    [Fact]
    public void HeadsUpDisplayShowsPointsBarsAndTime()
    {
        Play.ToQuietGame();
        var stats = StatsManager.Instance;
        stats.AddPoints(30f);
        stats.AddProgress(100f / 3f);
        stats.Energy = 150f;
        stats.Motivation = 40f;
        Program.Run("wait 60");
        // Points carry a rich-text colour tag on their label; development shows one decimal, 100/3
        // as 33.3%.
        Assert.Equal("<color=#202020>Points:</color> 30", Play.Text("Points"));
        Assert.Equal("33.3%", Play.Text("Development"));
        Assert.InRange(UIManager.Instance.developmentBar.FillAmount, 0.3f, 0.34f);
        // Energy set to 150 shows as 100/100, capped at the maximum.
        Assert.Equal("100/100", Play.Text("Energy"));
        Assert.Equal("40%", Play.Text("Motivation"));
        // Sixty frames of play show as 1 hours.
        Assert.Equal("1 hours", Play.Text("Time"));

        // Progress past the goal fills the bar only to its maximum
        stats.AddProgress(100f);
        Program.Run("wait 2");
        Assert.Equal("100%", Play.Text("Development"));
    }
}
