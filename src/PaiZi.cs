/*
 * When the cat id is used, turns Cafe into CatCafe. Then it either runs a timed fade chain ending
 * in GameCompelete or hands play back. The count it checks is the shared scene.num, which Coin and
 * WeatherChange increase.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PaiZi : BaseProp
{
    //开始玩
    public override void PlayAction()
    {
        base.PlayAction();
        // Runs when the cat is used here. The cat-cafe ending needs scene.num to be at least 1.
        ConstainIdOver((int)Ids.Cat, ShowCat);
    }
    private void ShowCat()
    {
        CloseObj("Cafe");
        OpenObj("CatCafe");
        if (Singleton<UIGameManager>.Instance.scene.num >= 1)
        {
            // Waits 0.5, fades in the second poses and holds them for 1.5. It then fades in
            // XiaoHuangTui and finishes 0.2 after that fade's callback.
            StartCoroutine(Delety(0.5f, delegate
            {
                CloseObj("XiaoHuang");
                CloseObj("XiaoLan");
                FadeOpen("XiaoLan2");
                FadeOpen("XiaoHuang2");
                StartCoroutine(Delety(1.5f, delegate
                {
                    CloseObj("XiaoHuang2");
                    FadeOpen("XiaoHuangTui", delegate
                    {
                        StartCoroutine(Delety(0.2f, delegate
                        {
                            OpenObj("XiaoLanXiu");
                            OpenObj("DoorOpen");
                            CloseObj("DoorClose");
                            GameCompelete("去猫咖啦");
                        }));
                    });
                }));
            }));
        }
        else
        {
            // With num at 0, only the cafe swap remains, and isGameStart is set to true so play
            // continues.
            Singleton<UIGameManager>.Instance.isGameStart = true;
        }
    }
}
