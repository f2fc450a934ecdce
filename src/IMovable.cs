/// <summary>
/// Exposes an adjustable speed and a Move method taking no arguments.
/// </summary>
public interface IMovable
{
    float Speed { get; set; }

    void Move();
}
