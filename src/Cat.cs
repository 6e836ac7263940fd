/*
 * Handles a tap on the cat and branches on which XiaoLan pose is showing. With plain XiaoLan it
 * plays a sit pose and, after one second, a crying pose, then ends with GameOver. With XiaoLanCat
 * it switches to the sitting pose and ends at once with GameCompelete.
 */
using UnityEngine;


/// <summary>
/// 猫
/// </summary>
public class Cat : BaseProp
{
    /// <summary>
    /// 猫-4
    /// </summary>
    public void ActionS4()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // Cleared before either branch, so later taps return at the guard above.
        Singleton<UIGameManager>.Instance.isGameStart = false;
        if (GetObj("XiaoLan").activeSelf)
        {
            CloseObj("XiaoLan");
            OpenObj("XiaoLanSit");
            StartCoroutine(Delety(1,()=>
            {
                if (Singleton<SoundManager>.Instance != null)
                {
                    Singleton<SoundManager>.Instance.PlayEffect(SoundType.CatFire);
                }
                CloseObj("XiaoLanSit");
                OpenObj("XiaoLanSitCry");
                OpenObj("Cat2");
                GameOver("别摸我");
                CloseObj("Cat");
            }));
        }
        else if (GetObj("XiaoLanCat").activeSelf)//大猫
        {
            CloseObj("XiaoLanCat");
            OpenObj("XiaoLanCatSit");
            GameCompelete("猫咪猫咪");
        }
    }
}
