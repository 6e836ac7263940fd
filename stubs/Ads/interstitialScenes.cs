// Stand-in for the TopOn interstitial ad scene: an interstitial is shown only once it has
// loaded.
using UnityEngine;

public class interstitialScenes
{
    internal static interstitialScenes instance;
    bool loaded;

    public static interstitialScenes getInstance()
    {
        return instance ?? (instance = new interstitialScenes());
    }

    public void loadInterstitialAd()
    {
        loaded = true;
        Debug.Log("TopOn interstitial loaded");
    }

    public void showInterstitialAd()
    {
        Debug.Log(loaded ? "TopOn interstitial shown" : "TopOn interstitial not loaded");
    }
}
