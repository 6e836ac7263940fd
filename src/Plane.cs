/*
 * Tapping the plane enables its Animator. After 2.5 it hides the plane's image and drops SanXiang
 * to SanXiangEnd. When the drop lands, San is replaced by San2, and OpenImageRaycast is called on
 * San2 and Box.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Plane : BaseProp
{
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        GetComponent<Animator>().enabled = true;
        StartCoroutine(Delety(2.5f, delegate
         {
             CloseImage(gameObject);
             OpenObj("SanXiang");
             // DOMoveY changes only y, so SanXiang keeps its x.
             GetObj("SanXiang").transform.DOMoveY(GetObj("SanXiangEnd").transform.position.y, 2f).OnComplete(delegate
             {
                 CloseObj("San");
                 OpenObj("San2");
                 OpenImageRaycast(GetObj("San2"));
                 OpenImageRaycast(GetObj("Box"));
             });
         }));
    }
}
