/*
 * Runs XiaoZi's ride and its endings. Start launches a 20-second linear tween of XiaoZi toward
 * XiaoZiEnd and hooks the right button to OnRight. Update watches for XiaoZi or XiaoZiCapClothes
 * entering the local x range 50 to 290 while XiangJiaoPi is showing and switches to a fallen pose.
 * Move2 then continues the ride for the fallen XiaoZi. The active tween lives in
 * scene.currentTweener, shared with XiaoZi, so OnRight and the trip check always pause whichever
 * ride is current.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class XiaoZiMove : BaseProp
{
    /// <summary>
    /// Latches on the first trip, so Update triggers at most one fall.
    /// </summary>
    bool isDown;
    /// <summary>
    /// World-space x distance from XiaoZi's start to XiaoZiEnd: a start x of 10 and an end x of -4
    /// give 14. It is later passed to GetAnimatorTimer in Move2.
    /// </summary>
    float offset;
    [HideInInspector]
    public XiaoZi xiaoZi;

    protected override void Start()
    {
        base.Start();

        // Move reads xiaoZi, which XiaoZi sets in its own Awake, so this relies on that Awake
        // running before this Start.
        Move();
        //点击事件
        Singleton<UIGameManager>.Instance.rightBtn.GetComponent<Button>().onClick.AddListener(OnRight);
    }

    //右键效果
    void OnRight()
    {
        // Pausing first keeps the current ride's OnComplete ending from firing while a
        // right-button ending plays.
        Singleton<UIGameManager>.Instance.scene.currentTweener.Pause();

        //如果小女装帽子
        if (GetObj("XiaoLanClothesCap").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            //礼物失败
            if (GetObj("XiaoZiCapClothesDown").activeSelf || GetObj("XiaoZiDown").activeSelf)
            {
                StartDelety(1, () =>
                {
                    CloseObj("XiaoHuangBei");
                    OpenObj("XiaoHuangTake");
                    CloseObj("XiaoFen");
                    OpenObj("XiaoFenHappy");
                    CloseObj("XiaoLanClothesCap");
                    OpenObj("XiaoLanClothesCapAngry");
                    GameCompelete("礼物？");
                });
            }
            else//误会
            {
                // Stays empty if none of the XiaoZi variants is active, and FadeOpen is then called
                // with an empty name.
                string name = "";
                if (GetObj("XiaoZiJump").activeSelf)
                {
                    CloseObj("XiaoZiJump");
                    name = "XiaoZiAngry";
                }
                if (GetObj("XiaoZi").activeSelf)
                {
                    CloseObj("XiaoZi");
                    name = "XiaoZiAngry";
                }
                if (GetObj("XiaoZi2").activeSelf)
                {
                    CloseObj("XiaoZi2");
                    name = "XiaoZiAngry";
                }
                // Later checks overwrite name, so an active XiaoZiCapClothes takes precedence.
                if (GetObj("XiaoZiCapClothes").activeSelf)
                {
                    CloseObj("XiaoZiCapClothes");
                    name = "XiaoZiCapClothesAngry";
                }
                StartDelety(1, () =>
                {
                    FadeOpen(name, () =>
                    {
                        CloseObj("XiaoFen");
                        OpenObj("XiaoFenCry");
                        GameOver("误会");
                    });
                });
            }
        }
        else
        {
            // Without XiaoLanClothesCap, the game keeps running for one more second before
            // XiaoHuang runs off.
            StartDelety(1, () =>
            {
                Singleton<UIGameManager>.Instance.isGameStart = false;
                CloseObj("XiaoHuangBei");
                OpenObj("XiaoHuangRun");
                StartDelety(0.5f, () =>
                {
                    CloseObj("GanTan");
                    GetObj("XiaoHuangRun").transform.DOMove(GetObj("XiaoHuangRunEnd").transform.position, 2).OnComplete(()=> { GameOver("逃避"); });
                });
            });
        }
    }

    //小紫滑板
    void Move()
    {
        offset = GetObj("XiaoZi").transform.position.x - GetObj("XiaoZiEnd").transform.position.x;
        xiaoZi.offset = offset;
        // Stored so XiaoZi.ShowClothesCap, Move2 and OnRight can pause this ride; if the ride
        // reaches XiaoZiEnd after 20 seconds, the game ends.
        Singleton<UIGameManager>.Instance.scene.currentTweener = GetObj("XiaoZi").transform.DOLocalMoveX(GetObj("XiaoZiEnd").transform.localPosition.x, 20).SetEase(Ease.Linear).OnComplete(() =>
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("XiaoZi");
            OpenObj("XiaoZiAngry");
            Singleton<UIGameManager>.Instance.ChangeBgPosition(1);
            StartDelety(0.3f, () =>
            {
                CloseObj("XiaoFen");
                OpenObj("XiaoFenCry");
                GameOver("误会");
            });
        });
    }

    private void Update()
    {
        if (!isDown)
        {
            //如果撞到箱橘皮
            if (GetObj("XiaoZi").GetComponent<Image>().enabled && GetObj("XiaoZi").transform.localPosition.x >= 50 && GetObj("XiaoZi").transform.localPosition.x <= 290 && GetObj("XiangJiaoPi").activeSelf)
            {
                isDown = true;
                CloseObj("XiaoZi");
                OpenObj("XiaoZiJump");
                StartDelety(0.5f, () =>
                {
                    // The right button pauses the ride for its ending, so the ride does not go on.
                    if (!Singleton<UIGameManager>.Instance.scene.currentTweener.IsPlaying())
                    {
                        return;
                    }
                    CloseObj("XiaoZiJump");
                    OpenObj("XiaoZi2");
                    Move2();
                });
            }

            //小紫装帽子
            if (GetObj("XiaoZiCapClothes").activeSelf && GetObj("XiaoZiCapClothes").transform.localPosition.x <= 290 && GetObj("XiaoZiCapClothes").transform.localPosition.x >= 50 && GetObj("XiangJiaoPi").activeSelf)
            {
                isDown = true;
                CloseObj("XiaoZiCapClothes");
                OpenObj("XiaoZiCapClothesDown");
                // Unlike the plain fall, the capped fall stops the ride here and never resumes it,
                // leaving the right button to decide the ending.
                Singleton<UIGameManager>.Instance.scene.currentTweener.Pause();
            }
        }
    }

    void Move2()
    {
        // Pauses the 20-second ride so only the new tween's ending can fire.
        Singleton<UIGameManager>.Instance.scene.currentTweener.Pause();
        var duration = GetAnimatorTimer(15, GetObj("XiaoZi2").transform.position.x, GetObj("XiaoZiEnd").transform.position.x, offset);
        // DOLocalMove targets the full local position, so XiaoZi2 also moves in y, unlike the
        // first ride.
        Singleton<UIGameManager>.Instance.scene.currentTweener = GetObj("XiaoZi2").transform.DOLocalMove(GetObj("XiaoZiEnd").transform.localPosition, duration).SetEase(Ease.Linear).OnComplete(() =>
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("XiaoZi2");
            OpenObj("XiaoZiAngry");
            Singleton<UIGameManager>.Instance.ChangeBgPosition(1);
            StartDelety(0.3f, () =>
            {
                CloseObj("XiaoFen");
                OpenObj("XiaoFenCry");
                GameOver("误会");
            });
        });
    }
}
