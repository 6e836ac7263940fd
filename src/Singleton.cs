using UnityEngine;

/// <summary>
/// One component per scene reachable as Instance; a later copy takes the place of an earlier one.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        Instance = this as T;
    }
}
