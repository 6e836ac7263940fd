/*
 * A tap slides WindowsRight over one second to WindowsLeft's x. It then advances any tutorial,
 * opens raycasts on CardArea and hides this object.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 大楼的窗户移动
/// </summary>
public class Windows : BaseProp
{
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // Held false during the one-second slide so other taps return early, then restored in
        // OnComplete.
        Singleton<UIGameManager>.Instance.isGameStart = false;
        GetObj("WindowsRight").transform.DOMoveX(GetObj("WindowsLeft").transform.position.x, 1).OnComplete(() => {

            if (Tutorial.Instance != null)
            {
                Tutorial.Instance.Next();
            }
            
            OpenImageRaycast(GetObj("CardArea"));
            Singleton<UIGameManager>.Instance.isGameStart = true;
            gameObject.SetActive(false);
        });
    }
}
