/// <summary>
/// Holds a damage value and applies it to an IDamagable target.
/// </summary>
public interface IDamage
{
    float Damage { get; set; }

    void DealDamage(IDamagable obj);
}
