// Stand-in for Unity's PointerEventData: pointerDrag is the object being dragged.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerDrag;
    }
}
