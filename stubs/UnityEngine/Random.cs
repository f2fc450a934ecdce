// Stand-in for Unity's Random: seedable with InitState.
namespace UnityEngine;

public static class Random
{
    private static System.Random generator = new System.Random();

    public static float value => (float)generator.NextDouble();

    public static void InitState(int seed)
    {
        generator = new System.Random(seed);
    }

    // Between min and max, both included
    public static float Range(float min, float max)
    {
        return min + value * (max - min);
    }

    // From min up to max, max excluded
    public static int Range(int min, int max)
    {
        return generator.Next(min, max);
    }
}
