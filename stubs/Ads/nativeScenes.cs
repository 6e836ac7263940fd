// Stand-in for the TopOn native ad scene: a native ad is shown only once it has loaded.
using UnityEngine;

public class nativeScenes
{
    internal static nativeScenes instance;
    bool loaded;

    public static nativeScenes getInstance()
    {
        return instance ?? (instance = new nativeScenes());
    }

    public void loadNative()
    {
        loaded = true;
        Debug.Log("TopOn native loaded");
    }

    public void showNative()
    {
        Debug.Log(loaded ? "TopOn native shown" : "TopOn native not loaded");
    }

    public void cleanView()
    {
        Debug.Log("TopOn native hidden");
    }
}
