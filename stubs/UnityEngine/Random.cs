// Stand-in for Unity's Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded, as in Unity's int overload.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
