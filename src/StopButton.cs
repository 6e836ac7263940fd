/*
 * Pressing stop ends input, shows the pressed button and jolts the background left and back. Which
 * DiaoHuanBad object is active then picks one of three outcomes: a game over, a completion after
 * 1.5 seconds, or a plain game over.
 */
using DG.Tweening;
using UnityEngine;

public class StopButton : BaseProp
{
	public void Action()
	{
		if (!Singleton<UIGameManager>.Instance.isGameStart)
		{
			return;
		}
		Singleton<UIGameManager>.Instance.isGameStart = false;
		GetComponent<UnityEngine.UI.Image>().enabled = false;
		OpenObj("ButtonOn");
		OpenObj("Stop");
		Singleton<UIGameManager>.Instance.scene.bg.transform.DOLocalMoveX(-100f, 0.2f).SetEase(Ease.InOutSine).OnComplete(delegate
		{
			Singleton<UIGameManager>.Instance.scene.bg.transform.DOLocalMoveX(0f, 0.5f).SetEase(Ease.InOutSine)
				.OnComplete(delegate
				{
				});
			// Checked when the left move ends, while the return move is still running;
			// DiaoHuanBad1 is checked before DiaoHuanBad2.
			if (GetObj("DiaoHuanBad1").activeSelf)
			{
				CloseObj("XiaoHuang");
				CloseObj("DiaoHuanBadDown1");
				OpenObj("XiaoHuangShuai");
				StartCoroutine(Delety(2f, delegate
				{
					GameOver("出丑");
				}));
			}
			else if (GetObj("DiaoHuanBad2").activeSelf)
			{
				CloseObj("XiaoLan");
				CloseObj("DiaoHuanBadDown2");
				OpenObj("XiaoLanShuai");
				StartCoroutine(Delety(1.5f, delegate
				{
					CloseObj("XiaoLanShuai");
					CloseObj("XiaoHuang");
					OpenObj("XiaoHuangBao");
					GameCompelete("暧昧");
				}));
			}
			else
			{
				GameOver("相安无事");
			}
		});
	}
}
