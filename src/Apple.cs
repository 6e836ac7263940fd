/*
 * Handles taps on an apple: the first tap shakes it, and the second enables its collider and drops
 * it to AppleEnd's height over two seconds.
 */
using DG.Tweening;
using UnityEngine;

// 苹果
public class Apple : BaseProp
{
	private int clickNum;

	private bool isClick;

	public void Action()
	{
		if (!Singleton<UIGameManager>.Instance.isGameStart)
		{
			return;
		}
		// isClick ignores taps while the shake runs, and nothing clears it once the fall has
		// started.
		if (!isClick)
		{
			isClick = true;
			clickNum++;
			if (clickNum >= 2)
			{
				GetComponent<CircleCollider2D>().enabled = true;
				transform.DOMoveY(GetObj("AppleEnd").transform.position.y, 2f).OnComplete(delegate
				{
					// Skipped if the apple was deactivated during the fall.
					if (gameObject.activeSelf)
					{
						Singleton<UIGameManager>.Instance.isGameStart = false;
						GameOver("估算错误");
					}
				});
			}
			else
			{
				transform.DOShakePosition(1f, new Vector3(10f, 0f, 0f), 4).OnComplete(delegate
				{
					isClick = false;
				});
			}
		}
	}
}
