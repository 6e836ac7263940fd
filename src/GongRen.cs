/*
 * Handles the worker object. Tapping it during play hides its Image, shows GongRenFire and calls
 * GameOver. Id 134, taken once, instead hides it, shows GongRenGun and puts its Prop into
 * ItemPack.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class GongRen : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(134, ShowLengthGun);
    }

    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        GetComponent<Image>().enabled = false;
        OpenObj("GongRenFire");
        GameOver("恶作剧");
    }

    private void ShowLengthGun()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("GongRenGun");
        CloseObj("FuTi");
        // Reads the Prop component on this same object, so that component must be attached here.
        Singleton<ItemPack>.Instance.PutIn(GetComponent<Prop>()); //放入背包
    }
}
