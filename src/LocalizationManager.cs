/// <summary>
/// Re-applies the saved language to GameManager's hints.
/// </summary>
public class LocalizationManager : Singleton1<LocalizationManager>
{
    public void Init()
    {
        Singleton1<GameManager>.Instance.LoadLanguage();
    }
}
