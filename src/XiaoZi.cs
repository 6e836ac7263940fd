/*
 * Handles reactions to ids passed from PlayAction and a fan tap through ActionControl; each ends
 * in GameOver, GameCompelete or a return to play. It shares scene.currentTweener with XiaoZiMove.
 * ShowClothesCap pauses the ride that XiaoZiMove started and replaces it with a tween for
 * XiaoZiCapClothes, timed from the offset XiaoZiMove records in its Start. Most handlers hide this
 * object's Image and step through named objects with OpenObj and CloseObj on chained delays.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 小紫玩偶类
/// </summary>
public class XiaoZi : BaseProp
{
    /// <summary>
    /// Set in the inspector; Awake dereferences it, so a missing reference throws there.
    /// </summary>
    public XiaoZiMove xiaoZiMove;

    [HideInInspector]
    public float offset;

    void Awake()
    {
        // XiaoZiMove's link back is hidden in the inspector, so XiaoZi hands itself over before
        // any Start.
        xiaoZiMove.xiaoZi = this;
    }

    /// <summary>
    /// 开始播放
    /// </summary>
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOver(110,ShowFly);
        ConstainIdOver(117,ShowErJi);
        ConstainIdOver(129, ShowXi);
        ConstainIdOver(128, ShowCos);
        ConstainIdOnce(152, ShowClothesCap);
    }

    /// <summary>
    /// 小紫装帽子向终点移动
    /// </summary>
    void ShowClothesCap()
    {
        OpenObj("XiaoZiCapClothes");
        // Starts the capped figure from wherever the riding XiaoZi currently is.
        GetObj("XiaoZiCapClothes").transform.position = GetObj("XiaoZi").transform.position;
        // GetAnimatorTimer receives 20, the length of XiaoZiMove's first ride, together with the
        // current x, the end x and the starting offset.
        var duration = GetAnimatorTimer(20, GetObj("XiaoZiCapClothes").transform.position.x, GetObj("XiaoZiEnd").transform.position.x, offset);
        // The old ride is paused so its OnComplete ending cannot fire while the capped figure
        // moves.
        Singleton<UIGameManager>.Instance.scene.currentTweener.Pause();
        // Storing the new tween lets XiaoZiMove's OnRight and its XiangJiaoPi check in Update
        // pause it.
        Singleton<UIGameManager>.Instance.scene.currentTweener = GetObj("XiaoZiCapClothes").transform.DOLocalMoveX(GetObj("XiaoZiEnd").transform.localPosition.x, duration).OnComplete(() =>
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("XiaoZiCapClothes");
            OpenObj("XiaoZiCapClothes2");
            Singleton<UIGameManager>.Instance.ChangeBgPosition(1);
            StartDelety(0.3f, () =>
            {
                CloseObj("XiaoZiCapClothes2");
                OpenObj("XiaoZiCapClothesAngry");
                StartDelety(0.2f, () =>
                {
                    CloseObj("XiaoFen");
                    OpenObj("XiaoFenCry");
                    GameOver("误会");
                });
            });
        });
        GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// 展示飞信效果
    /// </summary>
    void ShowFly()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoZiFly");
        CloseObj("XiaoFen");
        OpenObj("XiaoFenWang");
        // 4.5 seconds in total (1.5 + 3) pass from the flight to GameCompelete.
        StartCoroutine(Delety(1.5f,()=> 
        {
            CloseObj("XiaoZiFly");
            CloseObj("XiaoFenWang");
            OpenObj("XiaoZiFly2");
            StartCoroutine(Delety(3f, ()=>
            {
                CloseObj("XiaoZiFly2");
                CloseObj("XiaoLan");
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangXiu2");
                OpenObj("XiaoLanXiu");
                GameCompelete("独处");
            }));
        }));
    }

    private void ShowXi()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoZiXi");
        CloseObj("XiaoFen");
        FadeOpen("XiaoFenXiu", ()=> 
        {
            CloseObj("XiaoZiXi");
            OpenObj("XiaoZiXiHong");
            StartCoroutine(Delety(1f,()=>
            {
                FadeClose("XiaoFenXiu");
                FadeClose("XiaoZiXiHong");
                // Completes only when neither XiaoHuang pose is showing; otherwise play resumes.
                if (!GetObj("XiaoHuangCos").activeSelf && !GetObj("XiaoHuang").activeSelf)
                {
                    GameCompelete("各有所好");
                }
                else
                {
                    // The lambda still runs to its end after deactivation, so isGameStart is
                    // restored even though this object's coroutines stop.
                    gameObject.SetActive(false);
                    Singleton<UIGameManager>.Instance.isGameStart = true;
                }
            }));
        });
    }

    private void ShowCos()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoZiCos");
        CloseObj("XiaoFen");
        OpenObj("XiaoFenXiu");
        CloseObj("XiaoHuang");
        CloseObj("XiaoLan");
        OpenObj("XiaoLanAngry");
        OpenObj("XiaoHuangZhui");
        GameOver("二次元型男");
    }

public void ActionControl()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // Cleared so repeated fan taps return at the guard while the chained animation runs.
        Singleton<UIGameManager>.Instance.isGameStart = false;
        CloseObj("FengShanClose");
        OpenObj("FengShanOpen");
        StartDelety(0.2f, () =>
        {
            CloseObj("XiaoFen");
            OpenObj("XiaoFenReng");
            OpenObj("Hua");
            CloseObj("XiaoLan");
            CloseObj("XiaoHuang");
            OpenObj("XiaoLanXiaoHuang");
                StartDelety(0.2f, () =>
                {
                    OpenObj("Hua1");
                        // Hua1 slides to Hua1End over two seconds. Then come a background shift,
                        // two more seconds, a CG2 fade and two further seconds before
                        // GameCompelete.
                        GetObj("Hua1").transform.DOLocalMoveX(GetObj("Hua1End").transform.localPosition.x, 2).OnComplete(() =>
                        {
                            Singleton<UIGameManager>.Instance.ChangeBgPosition(0);
                            StartDelety(2, () =>
                            {
                                CloseObj("Hua1");
                                FadeOpen("CG2", () =>
                                {
                                    StartDelety(2, () =>
                                    {

                                        GameCompelete("花海");
                                    });
                                });
                            });
                        });
                });
        });
    }

    void ShowErJi()
    {
    }


}
