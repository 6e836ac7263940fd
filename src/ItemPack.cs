using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's item pack: slots that are inactive while empty, and the item being used.
/// </summary>
public class ItemPack : Singleton<ItemPack>
{
    public Prop[] props;
    [HideInInspector] public Prop currentProp;

    public void PutIn(Prop prop, Action callBack = null)
    {
        foreach (Prop slot in props)
        {
            if (!slot.gameObject.activeSelf)
            {
                slot.id = prop.id;
                slot.GetComponent<Image>().sprite = prop.GetComponent<Image>().sprite;
                slot.gameObject.SetActive(true);
                callBack?.Invoke();
                return;
            }
        }
    }

    public void TakeAway()
    {
        if (currentProp != null)
        {
            currentProp.id = 0;
            currentProp.gameObject.SetActive(false);
        }
    }
}
