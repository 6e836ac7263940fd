/*
 * A tap during play swaps XiaoLan for XiaoLan2, unless XiaoFenYuWei, XiaoLanYuWei or XiaoLan2 is
 * already active.
 */
using UnityEngine;

// 柱子
public class ZhuZi : BaseProp
{
	public void Action()
	{
		if (Singleton<UIGameManager>.Instance.isGameStart && !GetObj("XiaoFenYuWei").activeSelf && !GetObj("XiaoLanYuWei").activeSelf && !GetObj("XiaoLan2").activeSelf)
		{
			CloseObj("XiaoLan");
			OpenObj("XiaoLan2");
		}
	}
}
