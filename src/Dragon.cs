/*
 * Resolves a click on the dragon by which dragon object is active: Dragon ends in one of two
 * losses depending on BaoQi, while DragonCheng leads to a win. isGameStart is checked and cleared
 * first, so clicks during the timed sequences do nothing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Dragon : BaseProp
{
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        if (GetObj("Dragon").activeSelf)
        {
            // With BaoQi active, XiaoHuang first switches to XiaoHuangHui and the attack follows
            // after Delety(0.5f); otherwise the attack starts at once.
            if (GetObj("BaoQi").activeSelf)
            {
                //战败
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangHui");
                StartCoroutine(Delety(0.5f, () =>
                {

                    CloseObj("Dragon");
                    OpenObj("DragonA");
                    OpenObj("Attack");
                    StartCoroutine(Delety(1, () =>
                    {
                        CloseObj("XiaoHuangHui");
                        OpenObj("XiaoHuangDao");
                        CloseObj("XiaoLan");
                        OpenObj("XiaoLanGanGa");
                        GameOver("段位差距");
                    }));
                }));

            }
            else
            {
                CloseObj("Dragon");
                OpenObj("DragonA");
                OpenObj("Attack");
                StartCoroutine(Delety(1, () =>
                {
                    CloseObj("XiaoHuang");
                    OpenObj("XiaoHuangDao");
                    CloseObj("XiaoLan");
                    OpenObj("XiaoLanGanGa");
                    GameOver("实力悬殊");
                }));
            }
        }
        else if (GetObj("DragonCheng").activeSelf)
        {
            //龙成型
            //1变晕 
            CloseObj("DragonCheng");
            CloseObj("XiaoHuang");
            OpenObj("XiaoHuangHui");
            OpenObj("DragonChengYun");
            CloseObj("XiaoLan");
            OpenObj("XiaoLanXiu");
            OpenObj("JianGuang");
            // Two chained StartDelety(2) calls: JianGuang is removed after the first, and CG opens
            // after the second.
            StartDelety(2, () =>
            {
                CloseObj("JianGuang");
                StartDelety(2, () =>
                {
                    OpenObj("CG");
                    // The scene background slides to local Y 1920 over 2 s, and the level
                    // completes only once that move finishes.
                    Singleton<UIGameManager>.Instance.scene.bg.transform.DOLocalMoveY(1920, 2).OnComplete(() =>
                    {
                        GameCompelete("弱点攻击");
                    });
                });
            });
        }
    }
}
