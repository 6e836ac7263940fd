/*
 * Handles two ids from PlayAction: 109 goes through ConstainIdOnce to ShowMouth, and 136 goes
 * through ConstainIdOver to ShowCafe. ShowMouth hides this image, opens the mouth objects and
 * after half a second fades in two blushing figures before GameOver. ShowCafe fades in XiaoFenCafe
 * and then checks whether XiaoLanDou is active. If it is, a round-trip walk ends in GameCompelete;
 * otherwise a cat pounce ends in GameOver.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 小粉
/// </summary>
public class XiaoFen : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(109, ShowMouth);
        ConstainIdOver(136, ShowCafe);
    }

    //撞大猫嘴巴
    void ShowMouth()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoFenXia");
        OpenObj("MouthFen");
        StartCoroutine(Delety(0.5f, () =>
        {
            CloseObj("XiaoZi");
            CloseObj("XiaoHuang");
            FadeOpen("XiaoHuangXiu");
            FadeOpen("XiaoZiXiu", () =>
            {
                CloseObj("XiaoLan");
                OpenObj("XiaoLanAngry");
                GameOver("团宠");
            });
        }));
    }

    //招猫咪
    void ShowCafe()
    {
        GetComponent<Image>().enabled = false;
        FadeOpen("XiaoFenCafe", () =>
        {

            //对方猫咪则约会
            if (GetObj("XiaoLanDou").activeSelf)
            {
                // Saved before the walk so XiaoFenCafe2 can return to where XiaoFenCafe began.
                Vector3 startPos = GetObj("XiaoFenCafe").transform.position;
                GetObj("XiaoFenCafe").transform.DOMove(GetObj("XiaoFenCafeEnd").transform.position, 2).OnComplete(() =>
                {
                    StartCoroutine(Delety(0.2f, () =>
                    {
                        OpenObj("Cafe3");
                        OpenObj("Cafe4");
                        CloseObj("XiaoFenCafe");
                        OpenObj("XiaoFenCafe2");
                        GetObj("XiaoFenCafe2").transform.DOMove(startPos, 2).OnComplete(() =>
                        {
                            CloseObj("XiaoFenCafe2");
                            // The image hidden at the start of ShowCafe is shown again only in
                            // this successful branch.
                            GetComponent<Image>().enabled = true;
                            OpenObj("Heart");
                            // Each heart rises 50 units from its own local y over one second, and
                            // GameCompelete is called without waiting for these tweens.
                            GetObj("Heart").transform.DOLocalMoveY(GetObj("Heart").transform.localPosition.y + 50, 1);
                            OpenObj("Heart2");
                            GetObj("Heart2").transform.DOLocalMoveY(GetObj("Heart2").transform.localPosition.y + 50, 1);
                            GameCompelete("美妙的约会");
                        });
                    }));
                });
            }
            else//失败触发
            {
                CloseObj("Cat");
                OpenObj("CatPu");
                GetObj("CatPu").transform.DOMove(GetObj("CatPuEnd").transform.position, 1).OnComplete(() =>
                {
                    CloseObj("XiaoLan");
                    OpenObj("XiaoLanAngry");
                    CloseObj("XiaoFenCafe");
                    OpenObj("XiaoFenCafeDao");
                    GameOver("调皮捣蛋");
                });
                // Runs alongside the one-second pounce, so XiaoHuang switches pose halfway through
                // it.
                StartCoroutine(Delety(0.5f, () =>
                {
                    CloseObj("XiaoHuang");
                    OpenObj("XiaoHuangXia");
                }));
            }
        });
    }


}
