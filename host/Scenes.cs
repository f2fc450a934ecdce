/*
 * Builds each scene's objects in code; Engine.Load calls the entry of All at the scene's build
 * index, with 0 for name entry and music, 1 for the menu and 2 for the game. Public fields are
 * assigned directly. Fields set through Engine.Set are found by name among public and
 * [SerializeField] fields, so a renamed field makes First throw InvalidOperationException while
 * the scene loads. Prefabs made with Engine.Prefab reference one another: the cannon holds the
 * projectile, and the projectile and enemies hold the particles. Small helpers build the recurring
 * shapes of labels, buttons, screens, bars, enemies and shop items.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of loading each scene: creates its objects in code and sets their inspector
/// values. Sprites, sounds and particles are blank placeholders.
/// </summary>
public static class Scenes
{
    // Scene creators by build index
    public static readonly Action[] All = { LoadInitial, LoadMenu, LoadGame };

    // 0: the project name field and the background music
    public static void LoadInitial()
    {
        new GameObject("Initial").AddComponent<Initial>();
        // A root object of its own, apart from Initial; Program's type command looks up Initial
        // itself.
        Label(null, "NameField", "Name your project:");

        var audio = new GameObject("AudioManager").AddComponent<AudioManager>();
        // A single sound, looping at full volume and normal pitch.
        audio.sounds = new[]
        {
            new Sound { name = "GameBackground", clip = new AudioClip(), volume = 1f, pitch = 1f, loop = true }
        };
    }

    // 1: the main menu and its controls panel
    public static void LoadMenu()
    {
        var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        // These object names are what Program's click command matches, for example "click Start".
        Button(null, "Start", menu.StartGame);
        Button(null, "Controls", menu.ShowControls);
        Button(null, "Quit", menu.QuitGame);

        // Kept in a local so that the Back lambda can deactivate this same object.
        var panel = menu.controlsPanel = new GameObject("ControlsPanel");
        Label(panel, "Keys", "Left and Right arrows: turn, Space: shoot, Escape: pause");
        Button(panel, "Back", () => panel.SetActive(false));
        // Starts inactive, so Engine.Awaken skips it and its children until it is activated.
        panel.SetActive(false);
    }

    // 2: the game
    public static void LoadGame()
    {
        // Prefabs
        var particles = Engine.Prefab("Particles");
        // One particle prefab serves both projectile collisions and enemy deaths.
        particles.AddComponent<ParticleSystem>();

        var projectile = Engine.Prefab("Projectile");
        // Engine.Triggers reports a pair only if at least one side has a Rigidbody2D. Projectiles
        // and enemies both carry one, so they trigger each other and the player.
        projectile.AddComponent<CircleCollider2D>().radius = 0.1f;
        projectile.AddComponent<Rigidbody2D>();
        Engine.Set(projectile.AddComponent<Projectile>(), "collisionParticles", particles);

        var cannon = Engine.Prefab("Cannon");
        cannon.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.5f);
        cannon.AddComponent<Cannon>().projectilePrefab = projectile;

        var bugObject = Engine.Prefab("Bug");
        bugObject.AddComponent<CircleCollider2D>().radius = 0.3f;
        bugObject.AddComponent<Rigidbody2D>();
        var bug = bugObject.AddComponent<Bug>();
        // CircleCollider2D scales its radius by lossyScale, so at a scale of 1.2 the radius of 0.3
        // becomes 0.36.
        bug.minScale = 0.8f;
        bug.maxScale = 1.2f;
        // Bug: health 10, damage 10, speed 1.5. The exception enemy below has three times the
        // health, twice the damage and two thirds of the speed.
        Enemy(bug, particles, 10f, 10f, 1.5f);

        var exceptionObject = Engine.Prefab("Exception");
        exceptionObject.AddComponent<BoxCollider2D>().size = new Vector2(1f, 0.4f);
        exceptionObject.AddComponent<Rigidbody2D>();
        var exception = exceptionObject.AddComponent<ExceptionEnemy>();
        // Because the label is a child of the prefab, Engine.Copy gives each copy its own label,
        // and Engine.Remap points the copy's text field at that label instead of the prefab's.
        exception.text = Label(exceptionObject, "ExceptionText", "");
        exception.exceptions = new[] { "NullReference", "IndexOutOfRange", "InvalidOperation", "StackOverflow" };
        exception.colors = new[] { new Color(1f, 0.2f, 0.2f), new Color(1f, 0.8f, 0.2f), Color.white };
        Enemy(exception, particles, 30f, 20f, 1f);

        var item = Engine.Prefab("ShopItem");
        var display = item.AddComponent<ItemDisplay>();
        // Parts are children of the item, so each copied item carries its own image, texts and Buy
        // button.
        display.itemImage = Child(item, "Image").AddComponent<Image>();
        display.itemTitle = Label(item, "Title", "");
        display.itemDescription = Label(item, "Description", "");
        display.itemCost = Label(item, "Cost", "");
        display.buyButton = Child(item, "Buy").AddComponent<Button>();

        // The player
        var player = new GameObject("TheGame") { tag = "Player" };
        // The player has no Rigidbody2D, so it triggers only with objects that do, such as
        // enemies.
        player.AddComponent<CircleCollider2D>().radius = 1f;
        var theGame = player.AddComponent<TheGame>();
        theGame.cannonPrefab = cannon;
        theGame.cannonsAmount = 2;
        theGame.shootingRate = 0.3f;
        theGame.projectileSpeed = 8f;
        theGame.projectileDamage = 10f;
        theGame.energyConsumption = 1f;
        // Non-public inspector fields, so they are set by name through Engine.Set.
        Engine.Set(theGame, "rotationVelocity", 180f);
        Engine.Set(theGame, "smoothness", 10f);

        // Managers
        var stats = new GameObject("StatsManager").AddComponent<StatsManager>();
        stats.maxEnergy = 100f;
        stats.maxMotivation = 100f;
        stats.progressGoal = 100f;

        var timer = new GameObject("GameTimer").AddComponent<GameTimer>();
        // The time label is a child of the timer's object.
        timer.timeText = Label(timer.gameObject, "Time", "");

        var gameplay = new GameObject("GameplayManager").AddComponent<GameplayManager>();
        gameplay.theGame = theGame;
        gameplay.gameTimer = timer;
        gameplay.progressPerHit = 1f;
        gameplay.pointsPerKill = 10f;
        // The break is timed in real time, which Engine.Step advances by FrameTime each frame even
        // while paused, so 5 seconds last about 300 frames of wait.
        gameplay.breakDuration = 5f;

        // A plain object rather than a component; its fields are set by name.
        var keyBindings = new KeyBindings();
        Engine.Set(keyBindings, "inputAxes", new[]
        {
            new InputAxis { axisName = "Horizontal", negativeButton = KeyCode.LeftArrow, positiveButton = KeyCode.RightArrow }
        });
        // Program's hold command takes these KeyCode names, for example "hold Space 10".
        Engine.Set(keyBindings, "inputButtons", new[]
        {
            new InputButton { buttonName = "Shoot", buttonCode = KeyCode.Space },
            new InputButton { buttonName = "Escape", buttonCode = KeyCode.Escape }
        });
        new GameObject("InputManager").AddComponent<InputManager>().keyBindings = keyBindings;
        new GameObject("GameController").AddComponent<GameController>();

        // Enemies start off screen, where Spawn picks their place
        var spawner = new GameObject("EnemySpawner").AddComponent<EnemySpawner>();
        // The spawner's own position lies above the play area.
        spawner.transform.position = new Vector3(0f, 20f);
        // The chances add up to 100: 70 for bugs and 30 for exceptions.
        spawner.spawnObjects = new[]
        {
            new SpawnObject { spawnPrefab = bugObject, spawnChance = 70f },
            new SpawnObject { spawnPrefab = exceptionObject, spawnChance = 30f }
        };
        spawner.spawnRates = new[] { 3f, 2.5f, 2f, 1.5f };
        // Enemies are given the player as their target.
        spawner.target = player.transform;

        // Heads-up display and screens
        var ui = new GameObject("UIManager").AddComponent<UIManager>();
        ui.gameName = Label(null, "GameName", "");
        ui.pointsText = Label(null, "Points", "");
        ui.progressHint = Label(null, "ProgressHint", "Hit enemies to develop the game");
        ui.energyHint = Label(null, "EnergyHint", "Out of energy: buy a coffee");
        ui.motivationHint = Label(null, "MotivationHint", "Enemies that get through cost motivation");
        // Print lists only enabled texts, so these two hints stay off the screen until they are
        // enabled.
        ui.progressHint.enabled = ui.motivationHint.enabled = false;
        // The development and motivation bars use Percentage text, while the energy bar uses
        // Fraction.
        ui.developmentBar = Bar("Development", TypeOfProgressText.Percentage);
        ui.energyBar = Bar("Energy", TypeOfProgressText.Fraction);
        ui.motivationBar = Bar("Motivation", TypeOfProgressText.Percentage);
        // Each screen carries an Animator, which the AnimationManager below fetches with
        // GetComponent.
        ui.pauseScreen = Screen("PauseScreen");
        ui.breakScreen = Screen("BreakScreen");
        ui.winScreen = Screen("WinScreen");
        ui.winTime = Label(ui.winScreen, "WinTime", "");
        ui.gameOverScreen = Screen("GameOverScreen");
        ui.gameOverTime = Label(ui.gameOverScreen, "GameOverTime", "");
        // Made without the Screen helper, so it has no Animator and never appears in Program's
        // list of screens shown.
        ui.exceptionScreen = new GameObject("ExceptionScreen");
        Label(ui.exceptionScreen, "ExceptionMessage", "Unhandled exception! Press OK");
        Button(ui.exceptionScreen, "OK", () => ui.SetExceptionScreen(false));

        var animations = new GameObject("AnimationManager").AddComponent<AnimationManager>();
        animations.pauseAnim = ui.pauseScreen.GetComponent<Animator>();
        animations.breakAnim = ui.breakScreen.GetComponent<Animator>();
        animations.winAnim = ui.winScreen.GetComponent<Animator>();
        animations.gameOverAnim = ui.gameOverScreen.GetComponent<Animator>();
        // The points label gets an Animator of its own for the points animation.
        animations.pointsAnim = ui.pointsText.gameObject.AddComponent<Animator>();

        // Upgrade shop and the abilities it uses
        var shop = new GameObject("UpgradeShop").AddComponent<UpgradeShop>();
        shop.shopItemPrefab = item;
        // Each abilityName equals the class name of one of the four ability components added
        // below, and each cost sets only points.
        shop.shopItems = new[]
        {
            Item("Coffee", "+50 energy", "CoffeeAbility", 20f),
            Item("BTP", "+100 motivation", "BTPAbility", 30f),
            Item("More cannons", "One more cannon, energy use x0.3", "CannonsAbility", 50f),
            Item("Take a break", "Pause the game for a while", "TakeABreakAbility", 20f)
        };
        var abilities = new GameObject("Abilities");
        abilities.AddComponent<BTPAbility>();
        abilities.AddComponent<CoffeeAbility>();
        abilities.AddComponent<CannonsAbility>();
        abilities.AddComponent<TakeABreakAbility>();

        new GameObject("UIBorder").AddComponent<UIBorder>().borderSprite = new Sprite();
    }

    private static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        // With a null parent, parent?.transform is null and the child stays a root object.
        child.transform.parent = parent?.transform;
        return child;
    }

    private static Text Label(GameObject parent, string name, string text)
    {
        var label = Child(parent, name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    private static void Button(GameObject parent, string name, Action onClick)
    {
        // The object holding the Button component takes the given name, which Program's click
        // matches. Its label child is named "Button", so Print shows lines such as "Button:
        // Start".
        var button = Child(parent, name);
        button.AddComponent<Button>().onClick.AddListener(onClick);
        Label(button, "Button", name);
    }

    private static GameObject Screen(string name)
    {
        var screen = new GameObject(name);
        screen.AddComponent<Animator>();
        return screen;
    }

    private static ProgressBar Bar(string name, TypeOfProgressText type)
    {
        // Bar("Energy", Fraction) gives an object named EnergyBar whose text label is named
        // Energy, so Print shows it as "Energy: …".
        var bar = new GameObject(name + "Bar").AddComponent<ProgressBar>();
        Engine.Set(bar, "backgroundImage", Child(bar.gameObject, "Background").AddComponent<Image>());
        Engine.Set(bar, "barImage", Child(bar.gameObject, "Fill").AddComponent<Image>());
        Engine.Set(bar, "text", Label(bar.gameObject, name, ""));
        Engine.Set(bar, "type", type);
        return bar;
    }

    private static void Enemy(Enemy enemy, GameObject deathParticles, float health, float damage, float speed)
    {
        // The same particle prefab is shared by every enemy type.
        Engine.Set(enemy, "deathParticles", deathParticles);
        enemy.Health = health;
        enemy.Damage = damage;
        enemy.Speed = speed;
    }

    private static ShopItem Item(string title, string description, string abilityName, float points)
    {
        // Fields of Stats other than points keep their defaults.
        return new ShopItem
        {
            title = title,
            description = description,
            sprite = new Sprite(),
            cost = new Stats { points = points },
            abilityName = abilityName
        };
    }
}
