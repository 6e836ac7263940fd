/*
 * Tapping the lever during play swaps the lever sprite and shows RedBu in white. It then parents
 * three figures to ZhuZi and moves ZhuZi to ZhuZiEnd's local height over three seconds. When that
 * move ends, the first of those figures found active picks the ending.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 蓝杆对象
public class LanGan : BaseProp
{
	public void Action()
	{
		if (Singleton<UIGameManager>.Instance.isGameStart)
		{
			CloseObj("CaoZongGan");
			OpenObj("CaoZongGan2");
			GetObj("RedBu").GetComponent<Image>().color = Color.white;
			OpenObj("RedBu");
			// Reparenting first makes these figures ride along with ZhuZi's move.
			GetObj("XiaoFenYuWei").transform.SetParent(GetObj("ZhuZi").transform);
			GetObj("XiaoLanYuWei").transform.SetParent(GetObj("ZhuZi").transform);
			GetObj("XiaoLan2").transform.SetParent(GetObj("ZhuZi").transform);
			GetObj("ZhuZi").transform.DOLocalMoveY(GetObj("ZhuZiEnd").transform.localPosition.y, 3f).OnComplete(delegate
			{
				// XiaoFenYuWei is checked before XiaoLanYuWei, which is checked before XiaoLan2;
				// only the XiaoLanYuWei branch completes the level, and if none is active the game
				// ends with no name.
				if (GetObj("XiaoFenYuWei").activeSelf)
				{
					if (Singleton<SoundManager>.Instance)
					{
						Singleton<SoundManager>.Instance.PlayEffect(SoundType.huanHu);
					}
					OpenObj("HuanHu");
					GameOver("万众瞩目");
				}
				else if (GetObj("XiaoLanYuWei").activeSelf)
				{
					if (Singleton<SoundManager>.Instance)
					{
						Singleton<SoundManager>.Instance.PlayEffect(SoundType.huanHu);
					}
					OpenObj("HuanHu");
					GameCompelete("你的人鱼");
				}
				else if (GetObj("XiaoLan2").activeSelf)
				{
					if (Singleton<SoundManager>.Instance)
					{
						Singleton<SoundManager>.Instance.PlayEffect(SoundType.Xu);
					}
					OpenObj("HeiXian");
					GameOver("演出事故");
				}
				else
				{
					if (Singleton<SoundManager>.Instance)
					{
						Singleton<SoundManager>.Instance.PlayEffect(SoundType.Xu);
					}
					OpenObj("HeiXian");
					GameOver();
				}
			});
		}
	}
}
