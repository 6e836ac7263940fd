/*
 * Handles the mouth prop: a tap during play shows the Ufo, and two seconds later XiaoHuangRun
 * fades in and moves to its end marker before the game ends.
 */
using DG.Tweening;
using UnityEngine;

// 嘴
public class Mouth : BaseProp
{
	public override void PlayAction()
	{
		base.PlayAction();
		ConstainIdOnce(146, ShowNaiLao);
	}

	public void Action()
	{
		if (!Singleton<UIGameManager>.Instance.isGameStart)
		{
			return;
		}
		// Cleared at once, so props that check the flag ignore taps while the sequence plays.
		Singleton<UIGameManager>.Instance.isGameStart = false;
		OpenObj("Ufo");
		StartCoroutine(Delety(2f, delegate
		{
			CloseObj("XiaoHuang");
			CloseObj("XiaoHuangErJI");
			FadeOpen("XiaoHuangRun", delegate
			{
				GetObj("XiaoHuangRun").transform.DOMove(GetObj("XiaoHuangRunEnd").transform.position, 2.5f).OnComplete(delegate
				{
					GameOver("意外");
				});
			});
		}));
	}

	// 显示奶佬
	private void ShowNaiLao()
	{
		OpenObj("NaiLao");
		// NaiLao stays up for half a second before Mouth replaces it.
		StartDelety(0.5f, delegate
		{
			CloseObj("NaiLao");
			OpenObj("Mouth");
		});
	}
}
