/*
 * Describes an object pool: prefab, size, pooled array, initialization, and spawning at position
 * and rotation.
 */
using UnityEngine;

public interface IPool
{
    GameObject PoolPrefab { get; set; }
    int PoolSize { get; set; }
    GameObject[] PoolArray { get; set; }

    void InitializePool();

    void SpawnFromPool(GameObject obj, Vector2 position, Quaternion rotation);
}
