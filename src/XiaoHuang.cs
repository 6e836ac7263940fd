/*
 * Handles items given to the XiaoHuang character. PlayAction registers thirteen handlers by item
 * id, and each swaps character poses, sometimes after fades or delays, before ending the level
 * with GameOver or GameCompelete. The three handlers registered with ConstainIdRepeat first check
 * currentLevel and do nothing on other levels. ShowCos, ShowSan and ShowPaoPao each have a path
 * that ends without either call.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class XiaoHuang : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdRepeat((int)Ids.DoorCard, ShowDoorCard);
        ConstainIdOver((int)Ids.Bread, ShowBread);
        ConstainIdOver((int)Ids.BengDai, ShowBengDai);
        ConstainIdOver((int)Ids.DanJia, ShowDanJia);
        ConstainIdOver((int)Ids.FengZheng_Gun, ShowXi);
        ConstainIdOver((int)Ids.Cos, ShowCos);
        ConstainIdRepeat((int)Ids.San, ShowSan);
        ConstainIdRepeat((int)Ids.Cat, ShowCat);
        ConstainIdOver((int)Ids.Xin, ShowXin);
        ConstainIdOver((int)Ids.Qing, ShowPaoPao);
        ConstainIdOver((int)Ids.EmptyBox, ShowEmptyBox);
        ConstainIdOver((int)Ids.WaWaBox, ShowWaWaBox);
        ConstainIdOver((int)Ids.XiangLianBox, ShowXiangLianBox);
    }
    /// <summary>
    /// The door card ends the level here only on level 1.
    /// </summary>
    void ShowDoorCard()
    {
        if (Singleton<UIGameManager>.Instance.currentLevel == 1)
        {
            TakeAway();
            CloseImage(gameObject);
            OpenObj("XiaoHuangReng");
            
            // XiaoLan turns angry and the level is lost once Delety(1.5f) ends; XiaoHuang's Image
            // stays hidden by CloseImage meanwhile.
            StartCoroutine(Delety(1.5f, () =>
            {
                CloseObj("XiaoLan");
                OpenObj("XiaoLanAngry");
                GameOver("玩心太重");
            }));
        }
        
    }
    /// <summary>
    /// XiaoLanDi starts at Constant.alpha and fades in over 0.5 s; the outcome is decided only
    /// after that fade.
    /// </summary>
    void ShowBread()
    {
        CloseObj("XiaoLan");
        GetObj("XiaoLanDi").GetComponent<Image>().color = Constant.alpha;
        OpenObj("XiaoLanDi");
        GetObj("XiaoLanDi").GetComponent<Image>().DOFade(1, 0.5f).OnComplete(() =>
        {
            // The raycastTarget flag on BirdArea's Image picks the outcome: if it is set, the bird
            // takes the bread and the level is lost; otherwise it completes.
            if (GetObj("BirdArea").GetComponent<Image>().raycastTarget)
            {
                CloseObj("Bird");
                OpenObj("BirdFlyBread");
                if (Singleton<SoundManager>.Instance != null)
                { Singleton<SoundManager>.Instance.PlayEffect(SoundType.niaoFly); }
                StartCoroutine(Delety(1.5f, () =>
                {
                    CloseObj("XiaoLanDi");
                    OpenObj("XiaoLanDi2");
                    GetComponent<Image>().enabled = false;

                    OpenObj("XiaoHuangBi");
                }));
                // Both Delety coroutines start together, so the 1.5 s and 3 s steps are measured
                // from the same moment, and the loss comes 1.5 s after XiaoHuangBi appears.
                StartCoroutine(Delety(3, () =>
                {
                    CloseObj("BirdFlyBread");
                    OpenObj("Bird");
                    GameOver("觅食");
                }));
            }
            else
            {
                GetComponent<Image>().enabled = false;
                OpenObj("XiaoHuangXiu");
                GameCompelete("买多了?");
            }
        });
    }
    void ShowBengDai()
    {
        // With Light2 active, it is replaced by Light faded in alongside XiaoLanSit and the level
        // completes; without it, the same sit-down ends in a loss.
        if (GetObj("Light2").activeSelf)
        {
            CloseObj("Light2");
            CloseObj("XiaoLan");
            GetObj("XiaoLanSit").GetComponent<Image>().color = Constant.alpha;
            OpenObj("XiaoLanSit");
            GetObj("Light").GetComponent<Image>().color = Constant.alpha;
            OpenObj("Light");
            GetObj("Light").GetComponent<Image>().DOFade(1, 0.5f);
            GetObj("XiaoLanSit").GetComponent<Image>().DOFade(1, 0.5f).OnComplete(() =>
            {
                StartCoroutine(Delety(1, () =>
                {
                    GetComponent<Image>().enabled = false;
                    OpenObj("XiaoHuangXiu");
                    GameCompelete("再世华佗");
                }));
            });
        }
        else
        {
            CloseObj("XiaoLan");
            GetObj("XiaoLanSit").GetComponent<Image>().color = Constant.alpha;
            OpenObj("XiaoLanSit");
            GetObj("XiaoLanSit").GetComponent<Image>().DOFade(1, 0.5f).OnComplete(() =>
            {
                StartCoroutine(Delety(1, () =>
                {
                    GetComponent<Image>().enabled = false;
                    CloseObj("XiaoLanSit");
                    OpenObj("XiaoLanSitGanGa");
                    OpenObj("XiaoHuangTuan");
                    GameOver("不懂医术");
                }));
            });
        }
        
    }
    void ShowDanJia()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoLanSit2");
        CloseObj("XiaoLan");
        // Light2 becomes Light3 when active, but the outcome is a loss either way.
        if (GetObj("Light2").activeSelf)
        {
            CloseObj("Light2");
            OpenObj("Light3");
        }
        OpenObj("XiaoHuangDanJia");
        StartCoroutine(Delety(1, () =>
        {
            CloseObj("XiaoHuangDanJia");
            CloseObj("XiaoLanSit2");
            OpenObj("XiaoHuangDanJia2");
            // Shakes for 1 s along Y only, with strength 10 and vibrato 10, before the poses swap
            // back.
            GetObj("XiaoHuangDanJia2").transform.DOShakePosition(1, new Vector3(0, 10, 0), 10).OnComplete(() =>
            {

                CloseObj("XiaoHuangDanJia2");
                OpenObj("XiaoLanSit2");
                OpenObj("XiaoHuangDanJia");
                StartDelety(1, () =>
                {
                    CloseObj("XiaoLanSit2");
                    OpenObj("XiaoLanGanGa");
                    GameOver("不能承受之重");
                });
            });
        }));
    }
    void ShowXi()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoHuangXi");
        
        CloseObj("XiaoFen");
        // XiaoLanAngry and the loss wait for the XiaoFenGaoXing fade to finish.
        FadeOpen("XiaoFenGaoXing", () =>
        {
            CloseObj("XiaoLan");
            OpenObj("XiaoLanAngry");
            GameOver("西装革履");

        });

    }
    void ShowCos()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoHuangCos");
        CloseObj("XiaoLan");
        FadeOpen("XiaoLanXiu", () =>
        {
            StartCoroutine(Delety(1, () =>
            {
                FadeClose("XiaoHuangCos");
                FadeClose("XiaoLanXiu");
                // The level completes only when both XiaoZiXi and XiaoZi are hidden; otherwise
                // this object is deactivated and isGameStart is set back to true so play
                // continues.
                if (!GetObj("XiaoZiXi").activeSelf && !GetObj("XiaoZi").activeSelf)
                {
                    GameCompelete("各有所好");
                }
                else
                {
                    gameObject.SetActive(false);
                    Singleton<UIGameManager>.Instance.isGameStart = true;
                }
            }));

        });
    }
    void ShowSan()
    {
        if (Singleton<UIGameManager>.Instance.currentLevel == 14)
        {
            TakeAway();
            CloseObj("XiaoHuang");
            OpenObj("XiaoHuangSan");
            // Level 14 ends here only when PengOpen is active; otherwise play continues with
            // XiaoHuangSan shown.
            if (GetObj("PengOpen").activeSelf)
            {
                CloseObj("XiaoLan");
                OpenObj("XiaoLanAngry");
                GameOver("两颗心");
            }
        }
    }
    void ShowCat()
    {
        if (Singleton<UIGameManager>.Instance.currentLevel == 14)
        {

            // Unlike ShowSan, this clears isGameStart before the loss, and it passes null to
            // GameOver.
            Singleton<UIGameManager>.Instance.isGameStart = false;
            TakeAway();
            OpenObj("CatAngry");
            CloseObj("XiaoLan");
            if (Singleton<SoundManager>.Instance != null)
            { Singleton<SoundManager>.Instance.PlayEffect(SoundType.CatFire); }
            OpenObj("XiaoLanAngry2");
            GameOver(null);

        }
    }
    void ShowXin()
    {
        CloseObj("XiaoLan");
        OpenObj("XiaoLanDiXin");
        StartCoroutine(Delety(0.2f, () =>
        {
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoHuangQ");
            GameOver("不解风情");

        }));
    }
    void ShowPaoPao()
    {
        CloseObj("XiaoLan");
        OpenObj("XiaoLanDiQing");
        StartCoroutine(Delety(0.2f, () =>
		{
			GetComponent<Image>().enabled = false;
			OpenObj("XiaoHuangXiu");
			print(GetObj("Close").activeSelf);
			// Close active completes the level, and Open active leads to a loss after Delety(1);
			// with neither, the handler stops after the pose swap.
			if (GetObj("Close").activeSelf)
			{
				GameCompelete("告别单身");
			}
			else if (GetObj("Open").activeSelf)
			{
				StartCoroutine(Delety(1, () =>
				{
					CloseObj("DoorClose");
					OpenObj("DoorOpen");
					OpenObj("XiaoFen");
					CloseObj("XiaoHuangXiu");
					OpenObj("XiaoHuangShuai");
					CloseObj("XiaoLanDiQing");
					OpenObj("XiaoLanDiAngry");
					GameOver("突如其来");
				}));
			}
		}));
    }
    /// <summary>
    /// The three box handlers share one shape: hide XiaoHuang's Image, show the box pose, then
    /// after StartDelety(0.3f) change XiaoLan. Only ShowXiangLianBox completes the level.
    /// </summary>
    void ShowEmptyBox()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoHuangKong");
        StartDelety(0.3f, () =>
         {
             CloseObj("XiaoLan");
             OpenObj("XiaoLanLei");
             GameOver("空盒");
         });
    }
    void ShowWaWaBox()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoHuangWaWa");
        StartDelety(0.3f, () =>
         {
             CloseObj("XiaoLan");
             OpenObj("XiaoLanLei");
             GameOver("分手预警");
         });
    }
    void ShowXiangLianBox()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoHuangXiangLian");
        StartDelety(0.3f, () =>
         {
             CloseObj("XiaoLan");
             OpenObj("XiaoLanXiu");
             GameCompelete("惊喜");
         });
    }
}
