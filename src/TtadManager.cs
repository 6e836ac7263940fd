/*
 * Bridges Unity to ad methods on the current Android activity. Start gets that activity through
 * UnityPlayer, passes it the app and slot identifiers through Init, and then schedules the banner,
 * interaction, information and reward loads half a second apart. Every other method except skip
 * and TestBackCall forwards a single call to that activity object and does nothing while it is
 * null. ShowRewardADClick stores a callback, and TestBackCall runs it once and then clears it.
 */
using System;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.SceneManagement;

public class TtadManager : MonoBehaviour
{
    AndroidJavaClass jc;
    AndroidJavaObject jo;
    string appid = "YOUR_APP_ID";
    string bannerId_600_500 = "YOUR_BANNER_600_500_ID";
    string bannerId_600_90 = "YOUR_BANNER_600_90_ID";
    string interaction_Id = "YOUR_INTERACTION_ID";
    string information_Id = "YOUR_INFORMATION_ID";
    string reward_video_Id_H = "YOUR_REWARD_VIDEO_ID";
    string reward_video_Id_V = "YOUR_REWARD_VIDEO_ID";
    string fullScreen_video_Id_H = "0";
    string fullScreen_video_Id_V = "0";
    string Splash = "0";
    /// <summary>
    /// Holds the callback from ShowRewardADClick until TestBackCall runs it; a second request
    /// before then replaces the first.
    /// </summary>
    Action backCall;
    public void Start()
    {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("Init", appid, Splash, bannerId_600_500, bannerId_600_90, interaction_Id, information_Id, reward_video_Id_H, reward_video_Id_V, fullScreen_video_Id_H, fullScreen_video_Id_V);
        // Invoke finds these methods by their name strings, so renaming any of them stops its
        // scheduled load without a compile error.
        Invoke("LoadBanner", 0.5f);
        Invoke("LoadInteraction", 1.0f);
        Invoke("LoadInformation", 1.5f);
        Invoke("LoadReward", 2.0f);
    }

    public void ShowSplash()
    {
        if (jo != null)
        {
            jo.Call("Splash", this.gameObject.name);
            Debug.Log("Splash");
        }
    }
    public void skip()
    {
        // Loads the scene at build index 0.
        SceneManager.LoadScene(0);
    }

    public void BannerBtnClick()
    {
        if (jo != null)
        {
            jo.Call("BannerloadExpressAd_600_90");
            Debug.Log("ad banner");
        }
    }
    public void LoadBanner()
    {
        if (jo != null)
        {
            jo.Call("Init_Banner600_90");
            Debug.Log("ad banner");
        }
    }
    public void BannerHidden()
    {
        if (jo != null)
        {
            jo.Call("CloseBanner600_90");
            Debug.Log("ad banner");
        }
    }

    public void ShowRewardADClick(Action action)
    {
        if (jo != null)
        {
            jo.Call("VRewardVideo");
            Debug.Log("ad video");
            // The callback is stored only when jo exists, so with jo null the action is dropped
            // and never runs.
            backCall = action;
        }
    }
    public void LoadReward()
    {
        if (jo != null)
        {
            jo.Call("Init_VRewardVideo", this.name);
            Debug.Log("ad video");
        }
    }
    public void LoadInteraction()
    {
        if (jo != null)
        {
            jo.Call("Init_Interaction");
            Debug.Log("ad video");
        }
    }
    public void InteractionBtnClick()
    {
        if (jo != null)
        {
            jo.Call("InteractionloadAd");
            Debug.Log("ad inter");
        }
    }
    public void LoadInformation()
    {
        if (jo != null)
        {
            jo.Call("Init_FkInformation");
            Debug.Log("ad inter");
        }
    }
    public void inInformation()
    {
        if (jo != null)
        {
            jo.Call("OkFKInformation");
            Debug.Log("ad inter");
        }
    }
    public void InfoHidden()
    {
        if (jo != null)
        {
            jo.Call("CloseFkInformation");
            Debug.Log("ad inter");
        }
    }
    public void TestBackCall()
    {
        // Clearing the callback after the call means each stored action runs at most once, and
        // later calls do nothing.
        if (this.backCall != null)
        {
            this.backCall();
            backCall = null;
        }
    }
}
