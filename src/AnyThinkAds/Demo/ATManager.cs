/*
 * Static demo helpers: loadToolsPlugins creates the message tool that printLogI needs, then runs
 * init.
 */
using AnyThinkAds.Android;
using AnyThinkAds.Api;
using UnityEngine;

namespace AnyThinkAds.Demo
{

    public class ATManager
    {
        public static ATMsgTools msgTools;

        private static ATSDKAPIClient sdkInitHelper;

        public static ATNativeAdView anyThinkNativeAdView;
   

        public static void loadToolsPlugins()
        {
            msgTools = new ATMsgTools();
            init();
        }

        public static void printLogI(string msg)
        {
            // Throws NullReferenceException if loadToolsPlugins has not run first.
            msgTools.printLogI(msg);
        }

        public static void init()
        {
            Debug.Log("manager init---->");
            // Repeat calls keep the first client.
            if (sdkInitHelper == null)
            {
                sdkInitHelper = new ATSDKAPIClient();
            }
        }

    }
}
