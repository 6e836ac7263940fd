/*
 * Builds a name-to-sprite map from the achievement group at Awake, so lookups are dictionary hits
 * rather than list scans; an unknown name gives null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds an achievement's sprite by its name.
/// </summary>
public class AchievementManager : PersistentSingleton<AchievementManager>
{
    public AchievementGrounp achievementGrounp;
    Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    /// <summary>
    /// Clearing first lets a second call rebuild the map without stale names.
    /// </summary>
    public void Init()
    {
        sprites.Clear();
        foreach (AchievementData data in achievementGrounp.achievementGrounps)
        {
            // Indexing rather than Add means a repeated name keeps its last sprite instead of
            // throwing.
            sprites[data.name] = data.sprite;
        }
    }

    public Sprite GetSpAchievementByName(string name)
    {
        sprites.TryGetValue(name, out Sprite sprite);
        return sprite;
    }
}
