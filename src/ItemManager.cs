using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds an item's sprite by its id, as for the result of a merge.
/// </summary>
public class ItemManager : PersistentSingleton<ItemManager>
{
    public ItemGrounp itemGrounp;
    Dictionary<int, Sprite> sprites = new Dictionary<int, Sprite>();

    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    public void Init()
    {
        sprites.Clear();
        foreach (ItemData item in itemGrounp.items)
        {
            sprites[item.id] = item.sprite;
        }
    }

    public Sprite GetSprite(int id)
    {
        sprites.TryGetValue(id, out Sprite sprite);
        return sprite;
    }
}
