// Stand-in for Unity's Screen: the host sets its size, 1080x1920 by default.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1080;

        public static int height { get; set; } = 1920;
    }
}
