/// <summary>
/// 点击获取图片
/// </summary>
public class Card : BaseProp
{
    /// <summary>
    /// Hands this object's Prop to the ItemPack before hiding the card, so the pickup is stored
    /// first.
    /// </summary>
    public void Action()
    {
        Singleton<ItemPack>.Instance.PutIn(GetComponent<Prop>());
        if (Tutorial.Instance != null)
        {
            Tutorial.Instance.Next();
        }
        gameObject.SetActive(false);
    }
}
