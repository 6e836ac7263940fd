using UnityEngine;

/// <summary>
/// A Singleton kept across scene loads: the first copy stays, any later copy destroys itself.
/// </summary>
public class PersistentSingleton<T> : Singleton<T> where T : MonoBehaviour
{
    protected override void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        base.Awake();
        DontDestroyOnLoad(gameObject);
    }
}
