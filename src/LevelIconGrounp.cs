using UnityEngine;

/// <summary>
/// The level icons of the level select.
/// </summary>
public class LevelIconGrounp : ScriptableObject
{
}
