/*
 * One achievement; AchievementManager indexes these by name to find sprites.
 */
using UnityEngine;

[System.Serializable]
public class AchievementData
{
    public int id;
    public string name;
    public Sprite sprite;
}
