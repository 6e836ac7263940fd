// Stand-in for the TopOn rewarded video ad scene: a loaded video plays, then the callback runs.
using System;
using UnityEngine;

public class vidoeScenes
{
    internal static vidoeScenes instance;
    bool loaded;

    public static vidoeScenes getInstance()
    {
        return instance ?? (instance = new vidoeScenes());
    }

    public void loadVideo()
    {
        loaded = true;
        Debug.Log("TopOn video loaded");
    }

    public void showVideo(Action callback)
    {
        if (!loaded)
        {
            Debug.Log("TopOn video not loaded");
            return;
        }
        Debug.Log("TopOn video played");
        callback?.Invoke();
    }
}
