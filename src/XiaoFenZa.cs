/*
 * When something enters this trigger, the game stops, the entering object is hidden, and the
 * XiaoFenZa effect appears at this position. The effect is mirrored when this object is turned 180
 * degrees on y. Half a second later, which of XiaoHuang and XiaoZi are still active picks the
 * outcome: both, or XiaoHuang alone, fail the level, and XiaoZi alone completes it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 小粉砸
public class XiaoFenZa : BaseProp
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		Singleton<UIGameManager>.Instance.isGameStart = false;
		other.gameObject.SetActive(false);
		GetComponent<Image>().enabled = false;
		GetObj("XiaoFenZa").transform.position = transform.position;
		OpenObj("XiaoFenZa");
		// Approximately absorbs float error, since eulerAngles can read slightly off 180.
		if (Mathf.Approximately(transform.eulerAngles.y, 180f))
		{
			GetObj("XiaoFenZa").transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		}
		StartCoroutine(Delety(0.5f, delegate
		{
			// The both-active case is tested first because either single test would also pass when
			// both are active; if neither is active, nothing more happens.
			if (GetObj("XiaoHuang").activeSelf && GetObj("XiaoZi").activeSelf)
			{
				CloseObj("XiaoHuang");
				CloseObj("XiaoZi");
				FadeOpen("XiaoZiShuang2");
				FadeOpen("XiaoHuangShuang2", delegate
				{
					CloseObj("ShuCongOff");
					OpenObj("ShuCongOn");
					if (Singleton<SoundManager>.Instance)
					{
						Singleton<SoundManager>.Instance.PlayEffect(SoundType.BaShu);
					}
					GameOver("失误");
				});
			}
			else if (GetObj("XiaoHuang").activeSelf)
			{
				CloseObj("XiaoHuang");
				FadeOpen("XiaoHuangShuang", delegate
				{
					CloseObj("ShuCongOff");
					OpenObj("ShuCongOn");
					if (Singleton<SoundManager>.Instance)
					{
						Singleton<SoundManager>.Instance.PlayEffect(SoundType.BaShu);
					}
					StartDelety(0.5f, delegate
					{
						FadeClose("XiaoHuangShuang", delegate
						{
							CloseObj("XiaoLan");
							OpenObj("XiaoLanAngry");
						});
						FadeClose("XiaoFenZa");
						GameOver("失误");
					});
				});
			}
			else if (GetObj("XiaoZi").activeSelf)
			{
				CloseObj("XiaoZi");
				FadeOpen("XiaoZiShuang", delegate
				{
					if (Singleton<SoundManager>.Instance)
					{
						Singleton<SoundManager>.Instance.PlayEffect(SoundType.BaShu);
					}
					CloseObj("ShuCongOff");
					OpenObj("ShuCongOn");
					StartCoroutine(Delety(0.5f, delegate
					{
						FadeClose("XiaoZiShuang");
						FadeClose("XiaoFenZa");
						CloseObj("XiaoLan");
						OpenObj("XiaoLanXiu");
						GameCompelete("漆黑的夜");
					}));
				});
			}
		}));
	}
}
