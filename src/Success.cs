/*
 * Sets the success panel's image: a null or empty name shows normalImage, and any other name shows
 * achievementImage with the sprite AchievementManager returns for that name.
 */
using UnityEngine;
using UnityEngine.UI;

// 成功的游戏提示框
public class Success : MonoBehaviour
{
	public Image achievementImage;

	public Image normalImage;

	private void OnEnable()
	{
	}

	public void GetSuccess(string achievementName = null)
	{
		if (string.IsNullOrEmpty(achievementName))
		{
			achievementImage.gameObject.SetActive(false);
			normalImage.gameObject.SetActive(true);
		}
		else
		{
			achievementImage.sprite = Singleton<AchievementManager>.Instance.GetSpAchievementByName(achievementName);
			achievementImage.gameObject.SetActive(true);
			normalImage.gameObject.SetActive(false);
		}
	}
}
