// Stand-in for Unity's Input: a released click that the host feeds through Host.Click.
namespace UnityEngine
{
    public static class Input
    {
        internal static bool released;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && released;
        }

        internal static void Reset()
        {
            released = false;
        }
    }
}
