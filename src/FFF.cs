/*
 * On a tap during play, hides this image, shows FFFFire and ends the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class FFF : BaseProp
{
	public void Action()
	{
		if (!Singleton<UIGameManager>.Instance.isGameStart)
		{
			return;
		}
		GetComponent<Image>().enabled = false;
		OpenObj("FFFFire");
		GameOver("FFF");
	}
}
