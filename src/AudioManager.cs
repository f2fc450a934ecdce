using System;
using UnityEngine;

/// <summary>
/// This class manages AudioSources
/// </summary>
public class AudioManager : SingletonBehaviour<AudioManager>
{
    public Sound[] sounds;

    private void Awake()
    {
        // Runs the singleton check first; a duplicate is destroyed there but the loop below still
        // runs on it.
        base.Awake();

        // Keeps the sounds playing across scene loads.
        DontDestroyOnLoad(gameObject);

        // Add AudioSource and set parameters for each sound
        foreach (var i in sounds)
        {
            // Each sound gets its own AudioSource, so several can play at once.
            i.source = gameObject.AddComponent<AudioSource>();

            i.source.clip = i.clip;
            i.source.volume = i.volume;
            i.source.pitch = i.pitch;
            i.source.loop = i.loop;
        }
    }

    private void Start()
    {
        // Start playing game background theme
        Play("GameBackground");
    }

    // Plays sound which matches given name parameter
    public void Play(string name)
    {
        // Matches the name exactly and takes the first match.
        var sound = Array.Find(sounds, s => s.name == name);
        if (sound == null)
        {
            Debug.LogError("Sound " + name + " not found");
            return;
        }

        sound.source.Play();
    }
}
