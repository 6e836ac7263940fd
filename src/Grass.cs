/*
 * Tracks taps on four grass patches, numbered 1 to 4. Each tap turns one patch into a hole. A tap
 * on the patch chosen at Start reveals TongLuo there, and the third tap sends BaoAn across and
 * ends the game.
 */
using System;
using DG.Tweening;

using UnityEngine;

public class Grass : BaseProp
{
    private int hiddenHole;

    private int clickNum;

    // 初始化
    protected override void Start()
    {
        base.Start();
        // Random.Range with int arguments excludes the upper bound, so hiddenHole is 1, 2, 3 or 4.
        hiddenHole = UnityEngine.Random.Range(1, 5);
    }

    // 点击事件
    public void Action(int hole)
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        clickNum++;
        CloseObj("Grass" + hole);
        OpenObj("Hole" + hole);
        // This is checked before hiddenHole, so the third tap never reveals TongLuo. Repeat taps
        // on one patch also count: tapping Grass2 three times ends the game.
        if (clickNum >= 3)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            OpenObj("BaoAn");
            GetObj("BaoAn").transform.DOMove(GetObj("BaoAnEnd").transform.position, 2f).OnComplete(delegate
            {
                CloseObj("XiaoLan");
                CloseObj("XiaoHuang");
                OpenObj("XiaoLanCry");
                OpenObj("XiaoHuangQian");
                GameOver("爱护花草");
            });
        }
        else if (hole == hiddenHole)
        {
            GetObj("TongLuo").transform.position = GetObj("Hole" + hole).transform.position;
            OpenObj("TongLuo");
        }
    }
}
