/*
 * Serializable per-clip audio settings, with Inspector range limits on volume and pitch and the
 * AudioSource hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound
{
    public AudioClip clip;

    public string name;

    [Range(0f, 1f)]
    public float volume;

    [Range(-3f, 3f)]
    public float pitch;

    public bool loop;

    [HideInInspector]
    public AudioSource source;
}
