using UnityEngine;

/// <summary>
/// The hints of every language, in the order CN, CT, EN, JP, KR.
/// </summary>
public class TipDataAll : ScriptableObject
{
    public TipDataGrounp[] tipDataAll;
}
