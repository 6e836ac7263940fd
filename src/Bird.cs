/*
 * Handles a tap on the bird while isGameStart is true: it hides this object's image and shows
 * BirdFly2. After a 1.5 Delety wait it swaps XiaoHuang for XiaoHuangBi, shows BirdZhuo and calls
 * GameOver.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class Bird : BaseProp
{
    //开始玩
    public override void PlayAction()
    {
        base.PlayAction();
    }

    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // Cleared before anything runs, so further taps stop at the guard above.
        Singleton<UIGameManager>.Instance.isGameStart = false;
        CloseImage(gameObject);
        OpenObj("BirdFly2");
        StartCoroutine(Delety(1.5f, delegate 
        {
            CloseObj("BirdFly2");
            CloseObj("XiaoHuang");
            OpenObj("XiaoHuangBi");
            OpenObj("BirdZhuo");
            GameOver("啄头");
        }));
    }
}
