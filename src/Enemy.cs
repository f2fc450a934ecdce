using UnityEngine;

/// <summary>
/// Abstract enemy is a base for further enemies
/// </summary>
public abstract class Enemy : MonoBehaviour, IHealth, IDamage, IDamagable, IMovable
{
    /// <summary>
    /// Spawned at the death position and destroyed after 2 seconds.
    /// </summary>
    [SerializeField] protected GameObject deathParticles;

    // Enemy parameters
    [SerializeField] protected float health;
    [SerializeField] protected float damage;
    [SerializeField] protected float speed;

    // Main target of enemy
    protected EnemySpawner enemySpawner;
    protected Vector3 targetPos;

    // Interfaces' variables
    public float Health { get => health; set => health = value; }
    public float Damage { get => damage; set => damage = value; }
    public float Speed { get => speed; set => speed = value; }

    // Child class must have these parameters and methods
    protected abstract void Spawn();
    public abstract void Move();
    protected abstract void OnDeath();

    // Spawns objects and sets its target
    protected void Initialize()
    {
        enemySpawner = EnemySpawner.Instance;
        // The target is read once at initialization; later movement of the target is not followed.
        targetPos = enemySpawner.target.transform.position;

        Spawn();
    }

    // Deals damage to object which has IDamagable interface
    public virtual void DealDamage(IDamagable obj)
    {
        obj.TakeDamage(Damage);
    }

    // Receives damage
    public virtual void TakeDamage(float damage)
    {
        Health -= damage;

        // Particles and OnDeath run only on the hit that brings health to zero or below.
        if (Health <= 0)
        {
            // Spawn particles
            var particles = Instantiate(deathParticles, transform.position, Quaternion.identity);
            Destroy(particles, 2f);

            OnDeath();
        }
    }

    // Collision with object which has IDamage component
    protected virtual void OnTriggerEnter2D(Collider2D collision)
    {
        // Deal damage to obj with IDamagable
        var damagable = collision.gameObject.GetComponent<IDamagable>();
        // Only objects tagged "Player" that carry IDamagable are damaged.
        if (damagable != null && collision.tag == "Player")
        {
            DealDamage(damagable);
        }
    }
}
