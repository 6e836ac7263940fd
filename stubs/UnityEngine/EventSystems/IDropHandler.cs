// Stand-in for Unity's IDropHandler: Host.Drop calls it on the object an item is dropped on.
namespace UnityEngine.EventSystems
{
    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }
}
