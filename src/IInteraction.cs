/// <summary>
/// Contract for something that performs an interaction via parameterless Interact.
/// </summary>
public interface IInteraction
{
    void Interact();
}
