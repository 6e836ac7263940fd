/*
 * When id 132 is used, shows FuTiTree and plays a chain of fades. Each step starts from the
 * previous fade's callback, and the chain ends in GameCompelete.
 */
using UnityEngine;
using DG.Tweening;

public class TiZi : BaseProp
{
    //开始玩
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOver(132, SHowTiZi);
    }

    //显示题字
    private void SHowTiZi()
    {
        OpenObj("FuTiTree");
        CloseObj("XiaoHuang");
        FadeOpen("XiaoHuangFu", delegate
        {
            CloseObj("XiaoLan");
            FadeOpen("XiaoLanZhai", delegate
            {
                // A half wait after XiaoLanZhai has fully faded in, before the last poses replace
                // the three intermediate objects.
                StartCoroutine(Delety(0.5f, delegate
                {
                    CloseObj("FengZheng");
                    CloseObj("XiaoLanZhai");
                    CloseObj("XiaoHuangFu");
                    FadeOpen("XiaoHuangXiu");
                    FadeOpen("XiaoLanTake", delegate
                    {
                        GameCompelete("小风筝");
                    });
                }));
            });
        });
    }
}
