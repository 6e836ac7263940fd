using UnityEngine;

/// <summary>
/// The merge recipes: two item ids and the id they make.
/// </summary>
public class MergeItemGrounp : ScriptableObject
{
    public MergeItemData[] mergeItemDatas;
}
