/*
 * One character's name and sprite, listed in a PeopleDataGrounp group.
 */
using UnityEngine;

[System.Serializable]
public class PeopleData
{
    public string name;
    public Sprite sprite;
}
