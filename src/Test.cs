/*
 * At Start, gives each achievement the sprite whose name contains its id, then logs the first
 * achievement still without a sprite.
 */
using UnityEngine;

// 测试
public class Test : MonoBehaviour
{
	public ItemGrounp itemGrounp;

	public AchievementGrounp achievementGrounp;

	public Sprite[] sprites;

	private void Start()
	{
		Init();
	}

	public void Init()
	{
		foreach (AchievementData achievementData in achievementGrounp.achievementGrounps)
		{
			foreach (Sprite sprite in sprites)
			{
				// A substring test: id 1 also matches a name containing 12, and the last match in
				// the array is kept.
				if (sprite.name.Contains(achievementData.id.ToString()))
				{
					achievementData.sprite = sprite;
				}
			}
		}
		foreach (AchievementData achievementData in achievementGrounp.achievementGrounps)
		{
			if (!achievementData.sprite)
			{
				print("图片为空,id为" + achievementData.id);
				break;
			}
		}
	}
}
