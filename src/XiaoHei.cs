/*
 * Maps four item ids to reactions and also handles a direct tap. The tap, ids 139 and 140, and id
 * 138 each end in GameOver after a short timed sequence; only id 142 leads to GameCompelete. Every
 * one of these paths hides this object's Image and shows a replacement pose object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class XiaoHei : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOver(139, ShowJieNiGui);
        ConstainIdOver(140, ShowGreenJieNiGui);
        ConstainIdOver(142, ShowRenGui);
        ConstainIdOver(138, ShowTong);
    }
    //点击事件
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        // XiaoLan moves to the XiaoLanAngry object's position over 2 before being swapped for it,
        // so the pose change lines up with the move.
        GetObj("XiaoLan").transform.DOMove(GetObj("XiaoLanAngry").transform.position, 2f).OnComplete(delegate
        {
            CloseObj("XiaoLan");
            OpenObj("XiaoLanAngry");
            StartCoroutine(Delety(0.5f, delegate
            {
                GetComponent<Image>().enabled = false;
                OpenObj("XiaoHeiQuan");
                CloseObj("XiaoLanAngry");
                OpenObj("XiaoLanDao");
                GameOver("意气用事");
            }));
        });
    }

    private void ShowJieNiGui()
    {
        OpenObj("JieNiGui");
        // Two 0.5 steps: JieNiGui first switches to its Pen pose, then switches back while
        // XiaoHeiQuan appears and the game ends.
        StartCoroutine(Delety(0.5f, delegate
        {
            CloseObj("JieNiGui");
            OpenObj("JieNiGuiPen");
            StartCoroutine(Delety(0.5f, delegate
            {
                GetComponent<Image>().enabled = false;
                OpenObj("XiaoHeiQuan");
                CloseObj("JieNiGuiPen");
                OpenObj("JieNiGui");
                GameOver("威力过低");
            }));
        }));
    }

    /// <summary>
    /// Same two-step timing as ShowJieNiGui, applied to the green objects.
    /// </summary>
    private void ShowGreenJieNiGui()
    {
        OpenObj("JieNiGuiGreen");
        StartCoroutine(Delety(0.5f, delegate
        {
            CloseObj("JieNiGuiGreen");
            OpenObj("JieNiGuiGreenPen");
            StartCoroutine(Delety(0.5f, delegate
            {
                GetComponent<Image>().enabled = false;
                OpenObj("XiaoHeiQuan");
                CloseObj("JieNiGuiGreenPen");
                OpenObj("JieNiGuiGreen");
                GameOver("威力过低");
            }));
        }));
    }

    private void ShowRenGui()
    {
        OpenObj("RenGui");
        StartCoroutine(Delety(0.5f, delegate
        {
            CloseObj("RenGui");
            OpenObj("RenGuiCi");
            // The Image is hidden together with showing RenGuiCi, and GameCompelete follows 1
            // later.
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoHeiDao");
            StartCoroutine(Delety(1f, delegate
            {
                GameCompelete("忍者神龟");
            }));
        }));
    }
    private void ShowTong()
    {
        CloseObj("XiaoLan");
        OpenObj("XiaoLanPa");
        GetComponent<Image>().enabled = false;
        OpenObj("XiaoHeiAngry");
        // Uses StartDelety instead of StartCoroutine(Delety). The 1.5 wait holds the angry pose
        // before the final swap.
        StartDelety(1.5f, delegate 
        {
            CloseObj("XiaoHeiAngry");
            OpenObj("XiaoHeiAngryQuan");
            CloseObj("XiaoLanPa");
            OpenObj("XiaoLanDao");
            GameOver("激怒");
        });
    }
}
