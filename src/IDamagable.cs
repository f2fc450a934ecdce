/// <summary>
/// Contract for anything that can receive a float damage amount.
/// </summary>
public interface IDamagable
{
    void TakeDamage(float damage);
}
