/*
 * Kite prop. PlayAction registers a Dragon_XiaoFeng handler that completes the level, and a Gun
 * handler that acts only on level 13 and ends it in a loss.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class FengZheng : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOver((int)Ids.Dragon_XiaoFeng, Recover);
        ConstainIdRepeat((int)Ids.Gun, ShowGun);
    }
    void Recover()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("FengZheng");
        StartCoroutine(Delety(1, () =>
        {
            CloseObj("FengZheng");
            CloseObj("XiaoHuang");
            OpenObj("XiaoHuangFang");
            GameCompelete("自由飞翔");
        }));
    }
    void ShowGun()
    {

        // On other levels the gun does nothing here and isGameStart is left untouched.
        if (Singleton<UIGameManager>.Instance.currentLevel == 13)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            TakeAway();
            CloseObj("XiaoLan");
            FadeOpen("XiaoLanPu", () =>
            {
                GetObj("XiaoLanPu").GetComponent<Animator>().enabled = true;
            });

            // This Delety starts alongside the FadeOpen rather than after it, so its 1.5 s is
            // counted from when the gun is used.
            StartCoroutine(Delety(1.5f, () =>
            {
                GetComponent<Image>().enabled = false;
                OpenObj("FengZhengBad");
                StartCoroutine(Delety(0.2f, () =>
                 {
                     CloseObj("XiaoHuang");
                     OpenObj("XiaoHuangHei");
                     GameOver("用力过猛");
                 }));
            }));
        }
    }
}
