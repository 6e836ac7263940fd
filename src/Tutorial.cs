using DG.Tweening;
using System.Collections;
using UnityEngine;

public class Tutorial : Singleton<Tutorial>
{

    public GameObject[] steps;

    public GameObject hand;

    public Transform end1;
    public Transform end2;
    Tweener tweener1;
    Tweener tweener2;
    Vector3 startPos;

    private void Start()
    {

        startPos = hand.transform.position;
    }
    public void HideStep()
    {
        for (int i = 0; i < steps.Length; i++) steps[i].SetActive(false);
    }
    private void OnEnable()
    {
        HideStep();
        steps[step-1].SetActive(true);
    }
    /// <summary>
    /// One-based: steps[step - 1] is the step currently shown, and OnEnable shows this step again
    /// rather than the first.
    /// </summary>
    int step = 1;

    /// <summary>
    /// Must not be called on the last step, or steps[step - 1] goes past the array.
    /// </summary>
    public void Next()
    {
        steps[step - 1].SetActive(false);
        step++;
        steps[step - 1].SetActive(true);
        if (step == 3)
        { 
            // Started by name so StopMove can stop it by the same name.
            StartCoroutine("HandMove", end1);
        }
    }
    public void HidePanel()
    {
        this.gameObject.SetActive(false);
    }
    public void StopMove()
    {
        StopCoroutine("HandMove");
        hand.SetActive(false);
    }
    IEnumerator HandMove(Transform trans)
    {
        while (true)
        {
            hand.transform.position = startPos;
            hand.SetActive(true);
            tweener1 = hand.transform.DOMove(trans.position, 1).SetDelay(0.5f).OnComplete(() => { 
                hand.SetActive(false);
            });
            // Each 2 s cycle is a 0.5 s delay, a 1 s move, then 0.5 s hidden before the hand
            // restarts.
            yield return new WaitForSeconds(2);
        }

    }
    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        UIGameManager.Instance.isGameStart = false;
        UIGameManager.Instance.GameCompelete("似曾相识");
    }
}
