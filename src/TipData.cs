/*
 * One level's hint: level number, hint text, picture and strategy text.
 */
using UnityEngine;

[System.Serializable]
public class TipData
{
    public int Level;
    public string tip;
    public Sprite sprite;
    public string strategy;
}
