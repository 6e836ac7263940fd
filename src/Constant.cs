using UnityEngine;

public static class Constant
{
    // White at alpha 0, where a fade-in starts.
    public static readonly Color alpha = new Color(1, 1, 1, 0);
}
