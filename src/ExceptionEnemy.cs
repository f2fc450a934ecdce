using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This enemy throws messages (exceptions) at the player which reduce his progress
/// </summary>

[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]
public class ExceptionEnemy : Enemy
{
    public float spawnRadius = 12f;

    public Text text;
    public string[] exceptions; // array of exceptions
    public Color[] colors;

    // Must have components
    private BoxCollider2D col;
    private Rigidbody2D rb;

    /// <summary>
    /// Captured before Initialize so it equals the serialized starting health.
    /// </summary>
    private float maxHealth;

    private void Start()
    {
        // Init component
        col = GetComponent<BoxCollider2D>();
        rb = GetComponent<Rigidbody2D>();

        // Init exception
        SetRandomText();
        // The text is set first so preferredWidth measures the chosen exception name.
        ResizeCollider();

        maxHealth = Health;

        Initialize();
    }

    private void Update()
    {
        Move();
        ChangeColorByHealth();
    }

    protected override void Spawn()
    {
        // Picks the left or right side with equal odds.
        float newX = Random.value < 0.5 ? -1 : 1;

        // Instantiate at left/right by y axis
        // -spawnRadius <=> left side of camera
        // spawnRadius <=> right side of camera
        // -1f &&  1f <=> up and down limit to avoid top/bottom spawn
        Vector3 newPos = new Vector3(newX * spawnRadius, Random.Range(-1f, 1f));

        // Avoid spawning in each other
        if (Physics2D.OverlapBox(newPos, col.size, 0f))
        {
            newPos.x *= -1;
        }


        transform.position = newPos;
    }

    public override void DealDamage(IDamagable obj)
    {
        base.DealDamage(obj);

        // Show warning message
        UIManager.Instance.SetExceptionScreen(true);
    }

    
    // Changes color of text depending on its health
    private void ChangeColorByHealth()
    {
        for (int i = 0; i < colors.Length; i++)
        {
            // Later colors need more health; with 3 colors and maxHealth 90, health 60 ends on
            // colors[1] and health 29 keeps its previous color.
            if (Health >= (maxHealth / colors.Length) * (i + 1))
            {
                text.color = colors[i];
            }
        }
    }

    public override void Move()
    {
        // Move towards by x axis, so the text always moving straight by x axis
        var newTargetPos = new Vector2(targetPos.x, targetPos.y + transform.position.y);
        transform.position = Vector2.MoveTowards(transform.position, newTargetPos, Speed * Time.deltaTime);
    }

    protected override void OnDeath()
    {
        // Destroy self
        Destroy(gameObject);
    }

    private void SetRandomText()
    {
        // Appends the word "Exception" to the picked name; the array must not be empty.
        text.text = exceptions[Random.Range(0, exceptions.Length)] + "Exception";
    }

    private void ResizeCollider()
    {
        // Width follows the rendered text width, and the height stays as set.
        col.size = new Vector2(text.preferredWidth, col.size.y);
    }
}
