using UnityEngine;

/// <summary>
/// This class is responsible for shooting a projectiles
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Cannon : MonoBehaviour
{
    public GameObject projectilePrefab;

    /// <summary>
    /// Seconds of cooldown after each shot.
    /// </summary>
    public float shootingRate;
    public float projectileSpeed;
    public float projectileDamage;

    private float passedTime;
    private bool allowedToShoot;

    private BoxCollider2D col;

    private void Start()
    {
        col = GetComponent<BoxCollider2D>();
    }

    private void Update()
    {
        // allowedToShoot is only refreshed in Update, so two Shoot calls in one frame both fire.
        if (passedTime <= 0)
        {
            allowedToShoot = true;
        }
        else
        {
            passedTime -= Time.deltaTime;
            allowedToShoot = false;
        }
    }

    // Reset time before next shoot
    public void ResetTime()
    {
        passedTime = shootingRate;
    }

    // Shoot projectile
    public void Shoot(float amount)
    {
        if (allowedToShoot)
        {
            SpawnProjectile();
            ResetTime();
            // The energy cost is charged only when a shot is actually fired.
            GameplayManager.Instance.OnShoot(amount);
        }
    }

    private void SpawnProjectile()
    {
        // Spawns projectile depending on cannon's localScale (size),
        // because cannons have different size

        // Spawn at top of cannon 
        var projectilePos = transform.TransformPoint(0f, col.size.y / 2, 0f);

        // Instantiate projectile
        var projectile = Instantiate(projectilePrefab, projectilePos, Quaternion.identity).GetComponent<Projectile>();

        // Set projectile settings
        projectile.transform.localScale = transform.lossyScale * 1.4f;
        // Fires along the cannon's up axis at projectileSpeed units per second.
        projectile.Velocity = transform.up * projectileSpeed;
        projectile.Damage = projectileDamage;
    }
}
