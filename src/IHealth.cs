/// <summary>
/// Exposes a float health value that can be read and written.
/// </summary>
public interface IHealth
{
    float Health { get; set; }
}
