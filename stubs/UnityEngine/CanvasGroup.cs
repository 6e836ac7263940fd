// Stand-in for Unity's CanvasGroup: the alpha of a group of UI parts.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }
}
