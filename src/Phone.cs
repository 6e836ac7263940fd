/// <summary>
/// Starts a 20-second timer when the scene starts. If the game is still running then, it stops the
/// game, pauses bgm2 when a SoundManager exists, shows PhoneLight for half a second and ends with
/// GameOver on the PhoneHei image.
/// </summary>
public class Phone : BaseProp
{
    protected override void Start()
    {
        base.Start();
        ShowPhoneHei();
    }

    //黑机界面
    void ShowPhoneHei()
    {
        StartDelety(20f, () =>
        {
            if (Singleton<UIGameManager>.Instance.isGameStart)
            {
                Singleton<UIGameManager>.Instance.isGameStart = false;
                if (Singleton<SoundManager>.Instance != null)
                {
                    Singleton<SoundManager>.Instance.bgm2.Pause();
                }
                CloseObj("Phone");
                OpenObj("PhoneLight");
                StartDelety(0.5f, () =>
                {
                    CloseObj("PhoneLight");
                    OpenObj("PhoneHei");
                    GameOver("伤心过度");
                });
            }
        });
    }
}
