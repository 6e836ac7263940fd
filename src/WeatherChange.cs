/*
 * Plays the rain. A tap closes input and slides Mask to MaskEnd, then the rain sound starts, Yu is
 * shown and an outcome is picked from the objects that are active. With PengClose shown, it checks
 * San, XiaoHuang and XiaoHuangSan. Otherwise it checks San or XiaoHuangSan, then WuDingCat, then
 * CatCafe. If none of these match, play resumes and the shared scene.num goes up by one.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class WeatherChange : BaseProp
{
    //点击事件
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        GetObj("Mask").transform.DOMove(GetObj("MaskEnd").transform.position, 1f).OnComplete(delegate
        {
            // The sound call is skipped when no SoundManager instance exists; the visual outcome
            // still runs.
            if (Singleton<SoundManager>.Instance != null)
            {
                Singleton<SoundManager>.Instance.PlayBgm2(SoundType.Yu, true);
            }
            OpenObj("Yu");
            // Case order matters here. San inactive with XiaoHuang active comes first, so
            // XiaoHuangSan shown with XiaoHuang hidden falls through to the third case.
            if (GetObj("PengClose").activeSelf)
            {
                if (!GetObj("San").activeSelf && GetObj("XiaoHuang").activeSelf)
                {
                    CloseObj("XiaoHuang");
                    OpenObj("XiaoHuangShi");
                    CloseObj("XiaoLan");
                    OpenObj("XiaoLanAngry");
                    GameOver("两颗心");
                }
                else if (GetObj("San").activeSelf)
                {
                    CloseObj("San");
                    CloseObj("XiaoHuang");
                    OpenObj("XiaoHuangSan");
                    CloseObj("XiaoLan");
                    OpenObj("XiaoLanAngry");
                    GameOver("猝不及防");
                }else if (GetObj("XiaoHuangSan").activeSelf)
                {
                    CloseObj("XiaoLan");
                    OpenObj("XiaoLanAngry");
                    GameOver("猝不及防");
                }
            }
            else
            {
                // Either San or an already-shown XiaoHuangSan leads to the same ending; afterwards
                // XiaoHuangSan is shown and San is hidden.
                if (GetObj("San").activeSelf || GetObj("XiaoHuangSan").activeSelf)
                {
                    CloseObj("XiaoHuang");
                    CloseObj("San");
                    OpenObj("XiaoHuangSan");
                    CloseObj("XiaoLan");
                    OpenObj("XiaoLanAngry2");
                    GameOver("猝不及防");
                }else if (GetObj("WuDingCat").activeSelf)
                {
                    CloseObj("WuDingCat");
                    OpenObj("CatJump");
                    // CatJump is shown right away and again after the 3-second run, once
                    // XiaoHuangRun is closed. GameOver here gets no string.
                    StartDelety(2, delegate
                    {
                        CloseObj("XiaoHuang");
                        OpenObj("XiaoHuangRun");
                        GetObj("XiaoHuangRun").transform.DOMove(GetObj("XiaoHuangRunEnd").transform.position, 3f).OnComplete(delegate 
                        {
                            CloseObj("XiaoHuangRun");
                            OpenObj("CatJump");
                            CloseObj("XiaoLan");
                            OpenObj("XiaoLanAngry2");
                            GameOver();
                        });
                    });
                }
                else if(GetObj("CatCafe").activeSelf)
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
                                FadeClose("XiaoHuangTui");
                                FadeClose("XiaoLanXiu");
                                GameCompelete("去猫咖啦");
                            }));
                        });
                    }));
                }
                else
                {
                    // No case matched, so isGameStart goes back to true and scene.num rises. That
                    // is the count PaiZi.ShowCat needs to be at least 1.
                    Singleton<UIGameManager>.Instance.isGameStart = true;
                    Singleton<UIGameManager>.Instance.scene.num++;
                }
            }
        });
    }
}
