// Stand-in for Unity's RuntimeInitializeOnLoadMethod: Host.Boot calls these static methods
// after the first scene has loaded.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : System.Attribute
    {
    }
}
