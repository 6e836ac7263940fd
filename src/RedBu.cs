/*
 * During play, a tap logs this object's name and fades it out.
 */
using DG.Tweening;
using UnityEngine;

// 红布
public class RedBu : BaseProp
{
	public void Action()
	{
		if (Singleton<UIGameManager>.Instance.isGameStart)
		{
			print(gameObject.name);
			FadeClose(gameObject.name);
		}
	}
}
