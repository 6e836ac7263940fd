// Stand-in for the TopOn banner ad scene: a banner is shown only once it has loaded.
using UnityEngine;

public class bannerScenes
{
    internal static bannerScenes instance;
    bool loaded;

    public static bannerScenes getInstance()
    {
        return instance ?? (instance = new bannerScenes());
    }

    public void loadBannerAd()
    {
        loaded = true;
        Debug.Log("TopOn banner loaded");
    }

    public void showBannerAd()
    {
        Debug.Log(loaded ? "TopOn banner shown" : "TopOn banner not loaded");
    }

    public void removeBannerAd()
    {
        Debug.Log("TopOn banner removed");
    }
}
