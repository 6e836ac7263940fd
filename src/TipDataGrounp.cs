using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hints of one language, one per level.
/// </summary>
public class TipDataGrounp : ScriptableObject
{
    public List<TipData> tipDatas;
}
