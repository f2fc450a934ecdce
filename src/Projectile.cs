using UnityEngine;

/// <summary>
/// This class manages projectiles logic
/// </summary>
[RequireComponent(typeof(CircleCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]
public class Projectile : MonoBehaviour, IDamage
{
    // Properties
    public Vector3 Velocity { get; set; } // velocity
    public float Damage { get; set; } // damage

    [SerializeField] private GameObject collisionParticles; // particle prefabs

    private CircleCollider2D col;
    private Rigidbody2D rb;

    private void Start()
    {
        col = GetComponent<CircleCollider2D>();
        rb = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        Move();

        if (IsOutOfView())
            Destroy(gameObject);
    }

    // Move by adding velocity to its transform position
    private void Move()
    {
        transform.position += Velocity * Time.deltaTime;
    }

    // Damage IDamagable target
    public void DealDamage(IDamagable obj)
    {
        obj.TakeDamage(Damage);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        IHealth health = collision.gameObject.GetComponent<IHealth>();
        IDamagable damagable = collision.gameObject.GetComponent<IDamagable>();

        // Check if projectile is about to kill the enemy
        if (health != null)
            if (health.Health <= Damage)
                GameplayManager.Instance.OnEnemyDeath(collision.gameObject.GetComponent<Enemy>());

        // Check if projectile deal some damage to enemy
        if (damagable != null)
        {
            // Passes null when the damagable object has no Enemy component.
            GameplayManager.Instance.OnEnemyDamage(collision.gameObject.GetComponent<Enemy>());
            DealDamage(damagable);

            // Spawn particles
            var particles = Instantiate(collisionParticles, transform.position, Quaternion.identity);
            Destroy(particles, 2f);

            // Destroy self
            Destroy(gameObject);
        }
    }

    // Checks if object out of view of camera
    private bool IsOutOfView()
    {
        // Fixed bounds of ±10 by ±6 around the origin, not the camera's actual view.
        if (Mathf.Abs(transform.position.x) > 10 ||
            Mathf.Abs(transform.position.y) > 6)
        {
            return true;
        }
        else return false;
    }
}
