// Stand-in for Unity's Sprite: an image asset the host creates, known by its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
