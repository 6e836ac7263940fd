using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pack items and their sprites.
/// </summary>
public class ItemGrounp : ScriptableObject
{
    public List<ItemData> items;
}
