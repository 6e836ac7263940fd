using DG.Tweening;
using UnityEngine;

/// <summary>
/// A level scene: its named objects, the moving background and the per-level counter.
/// </summary>
public class BaseScene : MonoBehaviour
{
    // Shared by the props of a level, such as claw tries or rain count.
    public int num;
    public GameObject bg;
    // The x of bg's local position for each view that ChangeBgPosition shows.
    public float[] bgPositions;
    public GameObject player;
    public GameObject[] objects;
    [HideInInspector] public Tweener currentTweener;

    public void HidePlayer()
    {
        player.SetActive(false);
    }

    public GameObject GetObj(string name)
    {
        // The first name match wins; null or destroyed slots are skipped.
        foreach (GameObject obj in objects)
        {
            if (obj && obj.name == name)
            {
                return obj;
            }
        }
        return null;
    }
}
