using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The achievements, each the ending of a level.
/// </summary>
public class AchievementGrounp : ScriptableObject
{
    public List<AchievementData> achievementGrounps;
}
