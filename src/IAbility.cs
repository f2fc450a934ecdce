/// <summary>
/// Contract for an ability triggered by one parameterless Use call.
/// </summary>
public interface IAbility
{
    void Use();
}
