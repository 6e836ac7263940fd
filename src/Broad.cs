/*
 * Runs the board scene. Start schedules a 20-unit Delety timeout that calls GameOver if
 * isGameStart is still true. PlayAction maps four item ids to handlers. Ids 120, 126 and 125 each
 * play a short timed sequence that ends in GameOver, and only id 127 reaches GameCompelete.
 */
using UnityEngine;
using UnityEngine.UI;
public class Broad : BaseProp
{
    protected override void Start()
    {
        base.Start();
        // Scheduled from Start rather than PlayAction, so the timeout is counted whether or not an
        // item is ever used.
        StartCoroutine(Delety(20,delegate 
        {
            ShowTimer();
        }));
    }

    //备用方案超时
    private void ShowTimer()
    {
        // If isGameStart is already false, the timeout leaves the scene untouched.
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        OpenObj("Water2");
        CloseObj("XiaoLan");
        OpenObj("XiaoLanQiu");
        CloseObj("XiaoHuang");
        OpenObj("XiaoHuangQiu");
        GameOver("时间不足");
    }

    //开始玩
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOver(120, ShowYu);
        ConstainIdOver(126, ShowSan);
        ConstainIdOver(125, ShowDing);
        ConstainIdOver(127, ShowYuBu);
    }
    //出现鱼
    private void ShowYu()
    {
        OpenObj("HoleFish");
        // Water stays hidden while HoleFish shows, and is reopened 1 later together with Fish2.
        CloseObj("Water");
        StartCoroutine(Delety(1f, delegate 
        {
            OpenObj("Water");
            OpenObj("Fish2");
            CloseObj("XiaoLan");
            CloseObj("XiaoHuang");
            OpenObj("XiaoHuangQiu");
            OpenObj("XiaoLanQiu");
            GameOver("滑溜溜");
        }));
    }

    //出现伞
    private void ShowSan()
    {
        OpenObj("Bu");
        CloseObj("Water");
        StartCoroutine(Delety(1f, delegate
        {
            OpenObj("Water2");
            CloseObj("XiaoLan");
            OpenObj("XiaoLanQiu");
            CloseObj("XiaoHuang");
            OpenObj("XiaoHuangQiu");
            GameOver("时间不足");
        }));
    }

    //顶着桥
    private void ShowDing()
    {
        // Water, XiaoHuang and Jiang go at once, and the XiaoHuangQiao pose is held for 2 before
        // the collapse.
        CloseObj("Water");
        CloseObj("XiaoHuang");
        CloseObj("Jiang");
        OpenObj("MuBan");
        OpenObj("XiaoHuangQiao");
        StartCoroutine(Delety(2f, delegate
        {
            CloseObj("XiaoHuangQiao");
            OpenObj("Yan");
            CloseObj("XiaoLan");
            CloseImage(gameObject);
            // Yan shows for 1 before BroadBad and both Yan poses fade in, and GameOver waits for
            // the XiaoHuangYan fade callback.
            StartDelety(1, delegate
            {
                CloseObj("Yan");
                FadeOpen(GetObj("BroadBad"));
                CloseObj("XiaoLan");
                FadeOpen("XiaoLanYan");
                FadeOpen("XiaoHuangYan", delegate 
                {
                    GameOver("用力过猛");
                });
            });
        }));
    }

    //木板二用
    private void ShowYuBu()
    {
        // Completes immediately with no delay, unlike the other three handlers.
        OpenObj("Fish3");
        CloseObj("Water");
        CloseObj("XiaoLan");
        CloseObj("XiaoHuang");
        OpenObj("XiaoLan2");
        OpenObj("XiaoHuang2");
        GameCompelete("完美重合");
    }
}
