/*
 * Receives an interaction callback carrying the GameObject that started it.
 */
using UnityEngine;

public interface IInteractable
{
    void OnInteraction(GameObject sender);
}
