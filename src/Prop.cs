using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// An item, in a scene or in a pack slot; a pack item dropped on another merges with it.
/// </summary>
public class Prop : MonoBehaviour, IDropHandler
{
    public int id;

    public void OnDrop(PointerEventData eventData)
    {
        Prop other = eventData.pointerDrag.GetComponent<Prop>();
        if (other == null || other == this)
        {
            return;
        }
        int result = Singleton<GameManager>.Instance.MergeResult(id, other.id);
        if (result != 0)
        {
            id = result;
            GetComponent<Image>().sprite = Singleton<ItemManager>.Instance.GetSprite(result);
            other.id = 0;
            other.gameObject.SetActive(false);
        }
    }
}
