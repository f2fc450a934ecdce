/*
 * Rotating circular body that keeps a ring of cannons, fires them on the controller's shoot event
 * and trades damage on trigger contact. Start subscribes Move and ShootCannons to GameController
 * events; Update fills the ring up to cannonsAmount and re-places every cannon. Incoming damage
 * lowers motivation unless invincibility is on.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(CircleCollider2D))]
public class TheGame : MonoBehaviour, IDamagable, IDamage
{
    public bool enableInvincibility;

    public GameObject cannonPrefab;

    public int cannonsAmount;

    public float shootingRate;
    public float projectileSpeed;
    public float projectileDamage;
    public float energyConsumption;

    [SerializeField]
    private float rotationVelocity;
    [SerializeField]
    private float smoothness;

    private GameplayManager gameplayManager;
    private GameController gameController;
    private List<Cannon> cannons;

    private CircleCollider2D col;

    private float currentAngle;

    public float Damage { get; set; } = 1000f;

    void Start()
    {
        gameplayManager = GameplayManager.Instance;
        gameController = GameController.Instance;
        gameController.OnShoot += ShootCannons;
        gameController.OnMove += Move;

        col = GetComponent<CircleCollider2D>();

        cannons = new List<Cannon>();
    }

    void Update()
    {
        // Cannons are added only when the count falls short; lowering cannonsAmount never removes
        // any.
        if (cannons.Count < cannonsAmount)
        {
            AddCannon();
        }
    }

    private void Move(float multiplier)
    {
        // currentAngle eases toward this call's target step and is applied as an incremental
        // rotation, so a multiplier of 0 makes the spin shrink toward zero rather than stop at
        // once.
        currentAngle = Mathf.LerpAngle(
            currentAngle, multiplier * rotationVelocity * Time.deltaTime, 
            smoothness * Time.deltaTime
            );
        transform.Rotate(Vector3.back, currentAngle);
    }

    private void ShootCannons()
    {
        // No cannon fires while energy is out.
        if (StatsManager.Instance.IsEnergyOut())
            return;
        foreach (var i in cannons)
        {
            i.Shoot(energyConsumption);
        }
    }

    private void AddCannon()
    {
        while (cannons.Count < cannonsAmount)
        {
            var cannon = Instantiate(cannonPrefab, transform.position, Quaternion.identity, transform).GetComponent<Cannon>();
            cannons.Add(cannon);
        }
        UpdateCannons();
    }

    private void UpdateCannons()
    {
        for (int i = 0; i < cannons.Count; i++)
        {
            // Angles start at 90 degrees and are evenly spaced: with 4 cannons, 90, 180, 270 and
            // 360.
            float angle = 90 + 360f / cannonsAmount * i;
            // The direction is scaled to the collider radius plus 0.1 and rotated into world
            // space.
            cannons[i].transform.position = transform.TransformDirection(
                new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad),
                Mathf.Sin(angle * Mathf.Deg2Rad)) * (col.radius + 0.1f));
            cannons[i].transform.up = transform.position + cannons[i].transform.position;


            cannons[i].shootingRate = shootingRate;
            cannons[i].projectileSpeed = projectileSpeed;
            cannons[i].projectileDamage = projectileDamage;
        }
    }

    public void TakeDamage(float damage)
    {
        if (enableInvincibility)
        {
            return;
        }
        StatsManager.Instance.DecreaseMotivation(damage);
    }

    public void DealDamage(IDamagable obj)
    {
        obj.TakeDamage(Damage);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        var damagable = collision.gameObject.GetComponent<IDamagable>();
        if (damagable != null)
        {
            DealDamage(damagable);
        }
    }
}
