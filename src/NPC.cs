/*
 * id 159 from PlayAction moves this prop into the ItemPack and hides it. Each of the two tap
 * handlers stops the game, hides this image, shows a crying object and calls GameOver.
 */
using UnityEngine.UI;

public class NPC : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(159, () =>
        {
            Singleton<ItemPack>.Instance.PutIn(GetComponent<Prop>());
            gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// 老奶-4
    /// </summary>
    public void ActionS4()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        GetComponent<Image>().enabled = false;
        OpenObj("NpcCatCry");
        GameOver("坏姐姐");
    }

    /// <summary>
    /// 老奶-15
    /// </summary>
    public void ActionS15()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        GetComponent<Image>().enabled = false;
        OpenObj("NpcCry");
        // Unlike ActionS4, this passes null as the ending text.
        GameOver(null);
    }
}
