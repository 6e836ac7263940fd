/*
 * Plays the closing run-off: two seconds after being enabled, it swaps three standing figures for
 * running ones and moves each to XiaoHuangRunEnd's x at its own speed. The Teacher starts running
 * only when XiaoHuangRun's move finishes, and the Teacher's finish calls OnBackBtn.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

// 游戏通关结束
public class Over : MonoBehaviour
{
	public GameObject[] gameObjects;

	private void OnEnable()
	{
		// Started on every enable, so the sequence plays again each time the object is shown.
		StartCoroutine(Delety());
	}

	private IEnumerator Delety()
	{
		yield return new WaitForSeconds(2f);
		CloseObj("XiaoHuang");
		CloseObj("WeakMen");
		CloseObj("MuscleMen");
		OpenObj("XiaoHuangRun");
		OpenObj("WeakMenRun");
		OpenObj("MuscleMenRun");
		GetObj("XiaoHuangRun").transform.DOMoveX(GetObj("XiaoHuangRunEnd").transform.position.x, 3f).OnComplete(delegate
		{
			CloseObj("XiaoHuangRun");
			CloseObj("Teacher");
			OpenObj("TeacherRun");
			GetObj("TeacherRun").transform.DOMoveX(GetObj("XiaoHuangRunEnd").transform.position.x, 3f).OnComplete(delegate
			{
				Singleton<UIGameManager>.Instance.OnBackBtn();
			});
		});
		GetObj("WeakMenRun").transform.DOMoveX(GetObj("XiaoHuangRunEnd").transform.position.x, 2.5f).OnComplete(delegate
		{
			CloseObj("WeakMenRun");
		});
		GetObj("MuscleMenRun").transform.DOMoveX(GetObj("XiaoHuangRunEnd").transform.position.x, 2f)
			.OnComplete(delegate
			{
				CloseObj("MuscleMenRun");
			});
	}

	public GameObject GetObj(string name)
	{
		// Returns the first entry with a matching name, skipping destroyed or empty slots, and
		// null when none matches.
		foreach (GameObject obj in gameObjects)
		{
			if (obj && obj.name == name)
			{
				return obj;
			}
		}
		return null;
	}

	public void CloseObj(string name)
	{
		GetObj(name).SetActive(false);
	}

	public void OpenObj(string name)
	{
		GetObj(name).SetActive(true);
	}
}
