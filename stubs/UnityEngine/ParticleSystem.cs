// Stand-in for Unity's ParticleSystem: a blank placeholder.
namespace UnityEngine;

public class ParticleSystem : Component
{
}
