// Stand-in for Unity's AudioSource: plays nothing, and marks itself as playing.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public float volume;
    public float pitch;
    public bool loop;

    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
    }
}
