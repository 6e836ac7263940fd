using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A level object that reacts to taps and to items dropped on it from the item pack.
/// </summary>
public class BaseProp : MonoBehaviour, IDropHandler
{
    protected virtual void Start()
    {
    }

    /// <summary>
    /// Runs while a dropped item is ItemPack's current item; subclasses check its id here.
    /// </summary>
    public virtual void PlayAction()
    {
    }

    public void OnDrop(PointerEventData eventData)
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<ItemPack>.Instance.currentProp = eventData.pointerDrag.GetComponent<Prop>();
        PlayAction();
        Singleton<ItemPack>.Instance.currentProp = null;
    }

    bool IsCurrent(int id)
    {
        Prop prop = Singleton<ItemPack>.Instance.currentProp;
        return prop != null && prop.id == id;
    }

    /// <summary>
    /// The item is used up and play stops before the action.
    /// </summary>
    public void ConstainIdOver(int id, Action action)
    {
        if (IsCurrent(id))
        {
            TakeAway();
            Singleton<UIGameManager>.Instance.isGameStart = false;
            action();
        }
    }

    /// <summary>
    /// The item is used up and play goes on.
    /// </summary>
    public void ConstainIdOnce(int id, Action action)
    {
        if (IsCurrent(id))
        {
            TakeAway();
            action();
        }
    }

    /// <summary>
    /// The item stays in the pack; the action calls TakeAway when it uses it.
    /// </summary>
    public void ConstainIdRepeat(int id, Action action)
    {
        if (IsCurrent(id))
        {
            action();
        }
    }

    public void TakeAway()
    {
        Singleton<ItemPack>.Instance.TakeAway();
    }

    public GameObject GetObj(string name)
    {
        return Singleton<UIGameManager>.Instance.scene.GetObj(name);
    }

    public void OpenObj(string name)
    {
        GetObj(name).SetActive(true);
    }

    public void CloseObj(string name)
    {
        GetObj(name).SetActive(false);
    }

    public void CloseImage(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = false;
    }

    public void OpenImage(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = true;
    }

    public void OpenImageRaycast(GameObject obj)
    {
        obj.GetComponent<Image>().raycastTarget = true;
    }

    public void FadeOpen(string name, Action callback = null)
    {
        FadeOpen(GetObj(name), callback);
    }

    public void FadeOpen(GameObject obj, Action callback = null)
    {
        Image image = obj.GetComponent<Image>();
        image.color = Constant.alpha;
        obj.SetActive(true);
        image.DOFade(1, 0.5f).OnComplete(() => callback?.Invoke());
    }

    /// <summary>
    /// Fades out over 0.5 s, then deactivates the object when close is set.
    /// </summary>
    public void FadeClose(string name, Action callback = null, bool close = true)
    {
        GameObject obj = GetObj(name);
        obj.GetComponent<Image>().DOFade(0, 0.5f).OnComplete(() =>
        {
            if (close)
            {
                obj.SetActive(false);
            }
            callback?.Invoke();
        });
    }

    public void GameOver(string title = null)
    {
        Singleton<UIGameManager>.Instance.GameOver(title);
    }

    public void GameCompelete(string name)
    {
        Singleton<UIGameManager>.Instance.GameCompelete(name);
    }

    public IEnumerator Delety(float time, Action action)
    {
        yield return new WaitForSeconds(time);
        action();
    }

    public void StartDelety(float time, Action action)
    {
        StartCoroutine(Delety(time, action));
    }

    /// <summary>
    /// The time for the part from..to of a move that takes time over the whole offset.
    /// </summary>
    public float GetAnimatorTimer(float time, float from, float to, float offset)
    {
        return time * Mathf.Abs(to - from) / Mathf.Abs(offset);
    }
}
