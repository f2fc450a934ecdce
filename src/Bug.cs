using UnityEngine;

/// <summary>
/// This enemy wants to mesh up the code by creating bugs
/// </summary>
[RequireComponent(typeof(CircleCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]
public class Bug : Enemy
{
    /// <summary>
    /// Distance from the world origin at which the bug appears.
    /// </summary>
    public float spawnRadius = 12f;

    // Must have components
    private CircleCollider2D col;
    private Rigidbody2D rb;

    public float minScale;
    public float maxScale;

    private void Start()
    {
        // Spawn inside Initialize sets the position, so it must run before anything depends on
        // where the bug is.
        Initialize();

        // Init components
        col = GetComponent<CircleCollider2D>();
        rb = GetComponent<Rigidbody2D>();

        // Scale factor is drawn from [minScale, maxScale]; equal values give a fixed scale.
        float randomScale = UnityEngine.Random.Range(minScale, maxScale);
        transform.localScale *= randomScale;
    }

    private void Update()
    {
        Move();
    }

    protected override void Spawn()
    {
        float randomAngle = UnityEngine.Random.Range(0f, 360f) * Mathf.Deg2Rad;
        // Point on a circle of spawnRadius around the origin, e.g. 90 degrees gives (0, 12).
        Vector3 newPos = new Vector3(Mathf.Cos(randomAngle), Mathf.Sin(randomAngle)) * spawnRadius;
        transform.position = newPos;
    }

    public override void Move()
    {
        // Local direction (0.5, -1) is turned into world space by the current rotation, so the bug
        // drifts sideways while it closes in.
        Vector3 velocity = transform.TransformDirection(new Vector2(0.5f, -1f) * Speed * Time.deltaTime);
        transform.position += velocity;

        // Bug point to its target by its visual rotation
        transform.rotation = Quaternion.AngleAxis(Vector2.SignedAngle(Vector2.up, transform.position), Vector3.forward);
    }

    protected override void OnDeath()
    {
        // Destroy self
        Destroy(gameObject);
    }
}
