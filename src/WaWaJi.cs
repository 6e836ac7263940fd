/*
 * Runs a claw machine. LeftBtn and RightBtn tween JiaZi toward JiaZiStart or JiaZiEnd, with
 * durations scaled by offset. Down drops the claw and uses JiaZi's local x to decide between
 * grabbing NanWaWa, grabbing NvWaWa or missing. Each grab runs a fixed chain of waits, returns the
 * claw through Back, puts the doll into LeftKuang and uses one try from the shared scene.num. A
 * miss, or running out of tries without both dolls, ends the game. Input is closed during a drop
 * and reopened only by the chain's outcome.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class WaWaJi : BaseProp
{
    /// <summary>
    /// The tween for the claw's current move. It is killed when a new move starts.
    /// </summary>
    private Tweener tweener;

    /// <summary>
    /// Duration in seconds of the latest claw tween, which Down reuses to wait out the claw's
    /// return.
    /// </summary>
    private float timer;

    /// <summary>
    /// Absolute x distance from JiaZi to JiaZiEnd, measured once in Init; this distance is what
    /// takes 8 seconds to travel.
    /// </summary>
    private float offset;

    protected override void Start()
    {
        base.Start();
        Init();
    }

    //初始化
    private void Init() 
    {
        // Measured at Start, so JiaZi's position at that moment sets the scale for every later
        // move duration.
        offset = Mathf.Abs(GetObj("JiaZi").transform.position.x - GetObj("JiaZiEnd").transform.position.x);
        // Sets the shared scene.num to 1, overwriting any earlier value. Coin can raise it, and
        // each successful grab lowers it.
        Singleton<UIGameManager>.Instance.scene.num = 1;
    }

    //娃娃机左mo
    public void LeftBtn()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // The running tween is killed first, so two moves never drive JiaZi at once.
        StopMove();
        // The duration is proportional to the remaining x distance, which keeps the speed
        // constant. With offset 400 and JiaZi 100 from JiaZiStart, timer is 8 * 100 / 400 = 2
        // seconds.
        timer = 8 * (Mathf.Abs(GetObj("JiaZi").transform.position.x - GetObj("JiaZiStart").transform.position.x) / offset);
        print(offset / Mathf.Abs(GetObj("JiaZi").transform.position.x - GetObj("JiaZiStart").transform.position.x));
        tweener = GetObj("JiaZi").transform.DOMove(GetObj("JiaZiStart").transform.position, timer);
        tweener.Play();
    }

    /// <summary>
    /// Same move as LeftBtn but without the isGameStart guard, because Down calls it while input is
    /// closed to bring the claw home.
    /// </summary>
    public void Back()
    {
        StopMove();
        timer = 8 * (Mathf.Abs(GetObj("JiaZi").transform.position.x - GetObj("JiaZiStart").transform.position.x) / offset);
        print(offset / Mathf.Abs(GetObj("JiaZi").transform.position.x - GetObj("JiaZiStart").transform.position.x));
        tweener = GetObj("JiaZi").transform.DOMove(GetObj("JiaZiStart").transform.position, timer);
        tweener.Play();
    }

    //娃娃机暂停运动
    public void StopMove() 
    {
        // tweener stays null until the first move starts.
        if (tweener != null)
        {
            tweener.Kill();
        }
    }

    //娃娃机右移
    public void RightBtn()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        StopMove();
        // Mirror of LeftBtn toward JiaZiEnd. From JiaZi's Init position the distance equals
        // offset, giving exactly 8 seconds.
        timer = 8 * (Mathf.Abs(GetObj("JiaZi").transform.position.x - GetObj("JiaZiEnd").transform.position.x) / offset);
        tweener = GetObj("JiaZi").transform.DOMove(GetObj("JiaZiEnd").transform.position, timer);
        tweener.Play(); 
    }

    //下爪
    public void Down()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // No tries left, so the drop is refused before anything changes.
        if (Singleton<UIGameManager>.Instance.scene.num <= 0)
        {
            return;
        }
        // Stops the claw where it is and swaps RedBtn for NotBtn while input is closed. The chain
        // below reopens both only when play continues.
        StopMove();
        Singleton<UIGameManager>.Instance.isGameStart = false;
        CloseObj("RedBtn");
        OpenObj("NotBtn");
        // The grab zones are local x 390 to 500 for NanWaWa and 640 to 740 for NvWaWa, both
        // inclusive. For example, x 450 takes this branch, while x 600 falls through to the miss
        // branch.
        if(GetObj("JiaZi").transform.localPosition.x >= 390 && GetObj("JiaZi").transform.localPosition.x <= 500)
        {
            GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Down");
            // Timing: 2 down, then 2 up, then Back and a wait of timer. Back has just recomputed
            // timer as its return time, so Success fires as the claw arrives.
            StartCoroutine(Delety(2,delegate 
            {
                CloseObj("XiaoHuang");
                OpenObj("NanWaWa");
                GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Up");
                StartCoroutine(Delety(2, delegate
                {
                    Back();
                    StartCoroutine(Delety(timer, delegate 
                    {
                        GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Success");
                        StartCoroutine(Delety(0.5f, delegate 
                        {
                            // After 0.5 the doll slides to NanWaWaEnd over 1. It is then replaced
                            // by NanWaWa2, reparented to LeftKuang with its world position kept.
                            GetObj("NanWaWa").transform.DOMove(GetObj("NanWaWaEnd").transform.position, 1).OnComplete(delegate
                            {
                                CloseObj("NanWaWa");
                                GetObj("NanWaWa2").transform.SetParent(GetObj("LeftKuang").transform, true);
                                OpenObj("NanWaWa2");
                                //计数器
                                if (Singleton<UIGameManager>.Instance.scene.num == 2)
                                {
                                    CloseObj("Two");
                                    OpenObj("One");
                                }
                                // This check and the one above both read num before the decrement,
                                // so at most one of them fires: num 2 turns Two into One, and num
                                // 1 turns One into Zero.
                                if (Singleton<UIGameManager>.Instance.scene.num == 1)
                                {
                                    CloseObj("One");
                                    OpenObj("Zero");
                                }
                                // One try is used per grab; the miss branch never reaches this.
                                Singleton<UIGameManager>.Instance.scene.num--;
                                //检查完成情况
                                if (Singleton<UIGameManager>.Instance.scene.num == 0 && GetObj("NvWaWa2").activeSelf && GetObj("LeftKuang").activeSelf)
                                {
                                    // Out of tries, with both dolls caught and LeftKuang open,
                                    // means the machine is won. If LeftKuang is still closed, the
                                    // next case reopens input so ShowLeftKuang can finish it.
                                    GameCompelete("娃娃");
                                }
                                else if (Singleton<UIGameManager>.Instance.scene.num == 0 && GetObj("NvWaWa2").activeSelf)
                                {
                                    OpenObj("RedBtn");
                                    CloseObj("NotBtn");
                                    Singleton<UIGameManager>.Instance.isGameStart = true;
                                }
                                else if(Singleton<UIGameManager>.Instance.scene.num == 0)
                                {
                                    print(GetObj("NanWaWa2").activeSelf);
                                    // Tries are gone but NvWaWa2 is not shown. The background
                                    // shakes for 1 second, the counter objects close, Yan shows
                                    // and GameOver runs.
                                    Singleton<UIGameManager>.Instance.scene.bg.transform.DOShakePosition(1f, new Vector3(10f, 10f), 5).OnComplete(delegate 
                                    {
                                        CloseObj("Zero1");
                                        CloseObj("Zero");
                                        CloseObj("One");
                                        OpenObj("Yan");
                                        GameOver("机器故障");
                                    });
                                }
                                else
                                {
                                    print("UIGameManager.Instance.scene.num");
                                    // Tries remain, so the buttons and input come back for another
                                    // drop.
                                    OpenObj("RedBtn");
                                    CloseObj("NotBtn");
                                    Singleton<UIGameManager>.Instance.isGameStart = true;
                                }
                                
                            });
                        }));
                    }));
                }));
            }));
        }else
        if (GetObj("JiaZi").transform.localPosition.x >= 640 && GetObj("JiaZi").transform.localPosition.x <= 740)
        {
            // Same chain as the NanWaWa branch, using XiaoLan and NvWaWa. The doll still slides to
            // NanWaWaEnd and lands in LeftKuang as NvWaWa2.
            GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Down");
            StartCoroutine(Delety(2, delegate
            {
                CloseObj("XiaoLan");
                OpenObj("NvWaWa");
                GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Up");
                StartCoroutine(Delety(2, delegate
                {
                    Back();
                    StartCoroutine(Delety(timer, delegate
                    {
                        GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Success");
                        StartCoroutine(Delety(0.5f, delegate
                        {
                            GetObj("NvWaWa").transform.DOMove(GetObj("NanWaWaEnd").transform.position, 1).OnComplete(delegate
                            {
                                CloseObj("NvWaWa");
                                GetObj("NvWaWa2").transform.SetParent(GetObj("LeftKuang").transform, true);
                                OpenObj("NvWaWa2");
                                //计数器
                                if (Singleton<UIGameManager>.Instance.scene.num == 2)
                                {
                                    CloseObj("Two");
                                    OpenObj("One");
                                }
                                if (Singleton<UIGameManager>.Instance.scene.num == 1)
                                {
                                    CloseObj("One");
                                    OpenObj("Zero");
                                }
                                Singleton<UIGameManager>.Instance.scene.num--;
                                //检查完成情况
                                if (Singleton<UIGameManager>.Instance.scene.num == 0 && GetObj("NanWaWa2").activeSelf && GetObj("LeftKuang").activeSelf)
                                {
                                    // The win check mirrors the other branch with the dolls
                                    // swapped: here NanWaWa2 must already be shown.
                                    GameCompelete("娃娃");
                                }
                                else if (Singleton<UIGameManager>.Instance.scene.num == 0 && GetObj("NanWaWa2").activeSelf)
                                {
                                    OpenObj("RedBtn");
                                    CloseObj("NotBtn");
                                    Singleton<UIGameManager>.Instance.isGameStart = true;
                                }
                                else if (Singleton<UIGameManager>.Instance.scene.num == 0)
                                {
                                    // Same fault ending as the other branch, with a shake strength
                                    // of 20 instead of 10.
                                    Singleton<UIGameManager>.Instance.scene.bg.transform.DOShakePosition(1f, new Vector3(20f, 20f), 5).OnComplete(delegate
                                    {
                                        CloseObj("Zero1");
                                        CloseObj("Zero");
                                        CloseObj("One");
                                        OpenObj("Yan");
                                        GameOver("机器故障");
                                    });
                                }
                                else
                                {
                                    OpenObj("RedBtn");
                                    CloseObj("NotBtn");
                                    Singleton<UIGameManager>.Instance.isGameStart = true;
                                }
                            });
                        }));
                    }));
                }));
            }));
        }
        else
        {
            // Miss: the DownFiled and Filed triggers play, scene.num is left unchanged, and the
            // chain ends in GameOver.
            GetObj("JiaZi").GetComponent<Animator>().SetTrigger("DownFiled");
            StartCoroutine(Delety(2, delegate
            {
                GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Up");
                StartCoroutine(Delety(2, delegate
                {
                    Back();
                    StartCoroutine(Delety(timer, delegate
                    {
                        GetObj("JiaZi").GetComponent<Animator>().SetTrigger("Filed");
                        StartCoroutine(Delety(1, delegate
                        {
                            // After the shake, Zero1 fades out, in and out again, and GameOver
                            // runs from the last fade's callback.
                            Singleton<UIGameManager>.Instance.scene.bg.transform.DOShakePosition(1f, new Vector3(10f, 10), 10).OnComplete(delegate
                            {
                                FadeClose("Zero1", delegate
                                {
                                    FadeOpen("Zero1", delegate 
                                    {
                                        FadeClose("Zero1",delegate
                                        {
                                            OpenObj("Yan");
                                            GameOver("机器故障");
                                        },true);
                                    });
                                },false);
                                // Each counter object that is currently active gets the same
                                // out-in-out blink, started alongside Zero1 without waiting for
                                // it.
                                if (GetObj("Zero").activeSelf)
                                {
                                    FadeClose("Zero", delegate
                                    {
                                        FadeOpen("Zero", delegate
                                        {
                                            FadeClose("Zero");
                                        });
                                    }, false);
                                }
                                if (GetObj("Two").activeSelf)
                                {
                                    FadeClose("Two", delegate
                                    {
                                        FadeOpen("Two", delegate
                                        {
                                            FadeClose("Two");
                                        });
                                    }, false);
                                }
                                if (GetObj("One").activeSelf)
                                {
                                    FadeClose("One", delegate
                                    {
                                        FadeOpen("One", delegate
                                        {
                                            FadeClose("One");
                                        });
                                    }, false);
                                }
                            });
                        }));
                    }));
                }));
            }));
        }
        
    }

    /// <summary>
    /// Opens LeftKuang, the object grabbed dolls are parented to. If num is already 0 here, it
    /// calls GameCompelete at once. Among Down's outcomes, input stays open at num 0 only when both
    /// dolls were caught while LeftKuang was closed.
    /// </summary>
    public void ShowLeftKuang()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        OpenObj("LeftKuang");
        if (Singleton<UIGameManager>.Instance.scene.num == 0)
        {
            GameCompelete("娃娃");
        }
        // LeftPeople is closed whether or not the completion call ran.
        CloseObj("LeftPeople");
    }
}
