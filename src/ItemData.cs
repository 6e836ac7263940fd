/*
 * One pack item; ItemManager maps its id to this sprite.
 */
using UnityEngine;

[System.Serializable]
public class ItemData
{
    public int id;
    public Sprite sprite;
}
