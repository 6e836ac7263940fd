/*
 * On enable, writes 1 under the shown sprite's name in PlayerPrefs, only if that key does not
 * exist yet.
 */
using UnityEngine;

// 显示人物
public class ShowPeoPle : MonoBehaviour
{
	public PeopleType peopleType;

	private void OnEnable()
	{
		if (!PlayerPrefs.HasKey(GetComponent<UnityEngine.UI.Image>().sprite.name))
		{
			PlayerPrefs.SetInt(GetComponent<UnityEngine.UI.Image>().sprite.name, 1);
		}
	}
}
