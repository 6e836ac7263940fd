/// <summary>
/// Re-applies the saved language to GameManager's hints.
/// </summary>
public class LocalizationManager : PersistentSingleton<LocalizationManager>
{
    public void Init()
    {
        Singleton<GameManager>.Instance.LoadLanguage();
    }
}
