/*
 * Runs the two-door scene. PlayAction registers item-id handlers through BaseProp, the door card
 * starts a chained fade-and-delay sequence, and the two public click handlers end the level
 * according to which characters are active. UIGameManager.isGameStart is the shared gate: the
 * click handlers return while it is false and clear it before animating, so clicks during a
 * sequence are ignored.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class Door : BaseProp
{
    public override void PlayAction()
    {
        // The same script sits on both doors, so the DaLao and WaiXing handlers check this
        // object's name and only the matching door reacts.
        base.PlayAction();
        ConstainIdOver((int)Ids.DoorCard, ShowDoorCard);
        ConstainIdRepeat((int)Ids.DaLao, () =>
        {
            // Closing Boy here is what lets ActionBoyDoor go on, since that handler returns while
            // Boy is active.
            if (gameObject.name.Equals("BoyDoorClose"))
            {
                TakeAway();
                CloseObj("Boy");
                OpenObj("BoyDaLao");
            }
        });
        ConstainIdRepeat((int)Ids.WaiXing, () =>
        {
            if (gameObject.name.Equals("GirlDoorClose"))
            {
                TakeAway();
                CloseObj("WaiXing");
                OpenObj("Girl");
            }
        });
    }
    void ShowDoorCard()
    {
        // Tutorial may be absent when the level runs outside the tutorial, so it is null-checked
        // here and again at the end, where its presence picks the ending.
        if(Singleton<Tutorial>.Instance!=null)
        {
            Singleton<Tutorial>.Instance.StopMove();
        }
        CloseObj("XiaoLan");
        OpenObj("XiaoLanOpen");

        // The color is set before the fade so the fade starts from Constant.alpha rather than from
        // whatever alpha the image had.
        GetObj("XiaoLanOpen").GetComponent<Image>().color = Constant.alpha;
        GetObj("XiaoLanOpen").GetComponent<Image>().DOFade(1, 0.5f).OnComplete(() =>
        {
            StartCoroutine(Delety(0.5f, () =>
            {
                GetComponent<Image>().enabled = false;
                OpenObj("DoorOpen");
                CloseObj("XiaoLanOpen");
                OpenObj("XiaoLan2");
                StartCoroutine(Delety(1, () =>
                {
                    CloseObj("XiaoHuang");
                    OpenObj("XiaoHuangBack");
                    GetObj("XiaoHuangBack").GetComponent<Image>().color = Constant.alpha;
                    GetObj("XiaoHuangBack").GetComponent<Image>().DOFade(1, 1).OnComplete(() =>
                    {
                        // Each step is started from the previous step's callback, so the fades run
                        // strictly one after another.
                        GetObj("XiaoHuangBack").GetComponent<Image>().DOFade(0, 1).OnComplete(() =>
                        {
                            GetObj("XiaoLan2").GetComponent<Image>().DOFade(0, 1).OnComplete(() =>
                                {
                                    CloseObj("DoorOpen");
                                    GetComponent<Image>().enabled = true;
                                // In the tutorial it advances the tutorial, saves QBTutorial as 1,
                                // sets currentLevel to 1 and reopens input; otherwise the level
                                // completes.
                                if (Singleton<Tutorial>.Instance != null)
                                {
                                    Singleton<Tutorial>.Instance.Next();
                                    PlayerPrefs.SetInt("QBTutorial", 1);
                                    Singleton<UIGameManager>.Instance.currentLevel = 1;
                                    Singleton<UIGameManager>.Instance.isGameStart = true;
                                }
                                else
                                {
                                    GameCompelete("似曾相识");
                                }
                            });
                        });
                    });
                }));
            }));
        });
    }
    /// <summary>
    /// Ignored until the game has started and while Boy is active; isGameStart is cleared only
    /// after both checks, so an ignored click leaves input open.
    /// </summary>
    public void ActionBoyDoor()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        if (GetObj("Boy").activeSelf)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        CloseImage(gameObject);
        OpenObj("BoyDoorOpen");
        OpenObj("DaLao");
        CloseObj("XiaoLan");
        OpenObj("XiaoLanBei");
        StartCoroutine(Delety(1, () =>
        {
            GameOver("接受不能");

        }));
    }
    public void ActionGirlDoor()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        // The UFO move and scale both have a 0.5 s delay and last 1.5 s, so they end together and
        // only the scale tween carries the continuation.
        if (GetObj("WaiXing").activeSelf)
        {
            CloseImage(gameObject);
            OpenObj("WaiXingDoorOpen");
            CloseObj("XiaoLan");
            OpenObj("XiaoLanBei2");
            OpenObj("UFO");
            //ufo飞入
            GetObj("UFO").transform.DOMove(GetObj("UFOLight").transform.position, 1.5f).SetDelay(0.5f);
            GetObj("UFO").transform.DOScale(new Vector3(1.9f, 1.9f, 1f), 1.5f).SetDelay(0.5f).OnComplete(() =>
            {
                StartDelety(0.2f, () =>
                {
                    CloseObj("UFO");
                    OpenObj("UFOLight");
                    StartDelety(0.2f, () =>
                    {
                        CloseObj("XiaoLanBei2");
                        OpenObj("XiaoLanBeiJing");
                        StartDelety(1.5f, () =>
                        {
                            GameOver("宇宙飞船");
                        });
                    });
                });
            });
        }
        else if(GetObj("Girl").activeSelf)
        {
            CloseImage(gameObject);
            OpenObj("GirlDoorOpen");
            CloseObj("XiaoLan");
            FadeOpen("XiaoLanBei3", () =>
            {
                StartDelety(0.2f, () =>
                {
                    CloseObj("GirlDoorOpen");
                    CloseObj("XiaoLanBei3");
                    OpenImage(gameObject);
                    CloseObj("XiaoHuang");
                    FadeOpen("XiaoHuangRun", () =>
                    {
                        //女生跑
                        OpenObj("XiaoFen");
                        // XiaoFen walks to XiaoFenEnd1 in 3 s, then both characters head for
                        // XiaoFenEnd2; only XiaoFen's tween completes the level.
                        GetObj("XiaoFen").transform.DOMove(GetObj("XiaoFenEnd1").transform.position, 3).OnComplete(()=> 
                        {
                            // The chaser's duration comes from GetAnimatorTimer, given XiaoFen's 2
                            // s run, XiaoHuangRun's x, the target x and XiaoFen's remaining
                            // distance; both tweens use Ease.Linear.
                            GetObj("XiaoHuangRun").transform.DOMove(GetObj("XiaoFenEnd2").transform.position,GetAnimatorTimer(2, GetObj("XiaoHuangRun").transform.position.x, GetObj("XiaoFenEnd2").transform.position.x, GetObj("XiaoFenEnd2").transform.position.x- GetObj("XiaoFen").transform.position.x) ).SetEase(Ease.Linear);
                            GetObj("XiaoFen").transform.DOMove(GetObj("XiaoFenEnd2").transform.position, 2).SetEase(Ease.Linear).OnComplete(()=> 
                            {
                                GameCompelete("秘密");
                            });
                        });
                    });

                });
            });

        }
    }
}
