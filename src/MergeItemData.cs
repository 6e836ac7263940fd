/// <summary>
/// A merge recipe: the ids in idGrounp make the item mergeId.
/// </summary>
[System.Serializable]
public class MergeItemData
{
    public int[] idGrounp;
    public int mergeId;
}
