// Stand-in for Unity's AudioClip: a sound asset the host creates.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
