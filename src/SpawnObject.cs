/*
 * Serializable pair of a prefab to spawn and its spawn chance.
 */
using UnityEngine;

[System.Serializable]
public struct SpawnObject
{
    public GameObject spawnPrefab;
    public float spawnChance;
}
