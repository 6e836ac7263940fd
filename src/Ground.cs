/*
 * When id 149 is used (taken once), ends the game if ShouHuo is showing, and otherwise shows
 * XiangJiaoPi.
 */
using DG.Tweening;

using UnityEngine;

public class Ground : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(149,delegate
        {
            if (GetObj("ShouHuo").activeSelf)
            {
                // Closes input, pauses the scene's current tween and hides the player before
                // GameOver.
                Singleton<UIGameManager>.Instance.isGameStart = false;
                Singleton<UIGameManager>.Instance.scene.currentTweener.Pause();
                Singleton<UIGameManager>.Instance.scene.HidePlayer();
                CloseObj("ShouHuo1");
                OpenObj("ShouHuoAngry");
                OpenObj("XiaoLanCry");
                GameOver();
            }
            else
            {
                OpenObj("XiangJiaoPi");
            }
        });
    }
}
