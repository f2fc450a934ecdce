/*
 * Extends IDamage with explosion effect, lifetime, radius and an enumerator-based explosion
 * routine.
 */
using System.Collections;
using UnityEngine;

public interface IExplodable : IDamage
{
    ParticleSystem Explosion { get; set; }

    float LifeTime { get; set; }

    float ExplosionRadius { get; set; }

    IEnumerator OnExplosion();
}
