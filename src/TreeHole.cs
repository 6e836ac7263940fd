/*
 * Tapping the tree hole closes input and fades in Snake. When that fade finishes, it swaps
 * XiaoHuang for XiaoHuangDao and calls GameOver.
 */
using System;
using DG.Tweening;

public class TreeHole : BaseProp
{
    //点击事件
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        FadeOpen("Snake", delegate
        {
            CloseObj("XiaoHuang");
            OpenObj("XiaoHuangDao");
            GameOver("嘶嘶嘶");
        });
    }
}
