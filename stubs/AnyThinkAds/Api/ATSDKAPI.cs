// Stand-in for the AnyThink (TopOn) ad SDK's static API: no network; init succeeds when an app
// id and key are given, the user location is one the host sets, and the GDPR consent dialog is
// only logged.
using System.Collections.Generic;
using UnityEngine;

namespace AnyThinkAds.Api
{
    public static class ATSDKAPI
    {
        public const int kATUserLocationUnknown = 0;
        public const int kATUserLocationInEU = 1;
        public const int PERSONALIZED = 0;
        public const int UNKNOWN = 2;

        // Set by the host: where the user is, and the consent level given so far.
        public static int userLocation = kATUserLocationUnknown;
        public static int gdprLevel = UNKNOWN;

        public static void setChannel(string channel)
        {
            Debug.Log("ATSDK channel " + channel);
        }

        public static void setSubChannel(string subChannel)
        {
            Debug.Log("ATSDK sub-channel " + subChannel);
        }

        public static void initCustomMap(Dictionary<string, string> customMap)
        {
            Debug.Log("ATSDK custom map of " + customMap.Count);
        }

        public static void setCustomDataForPlacementID(Dictionary<string, string> customData, string placementId)
        {
            Debug.Log("ATSDK custom data for " + placementId);
        }

        public static void setLogDebug(bool debug)
        {
        }

        public static int getGDPRLevel()
        {
            return gdprLevel;
        }

        public static bool isEUTraffic()
        {
            return userLocation == kATUserLocationInEU;
        }

        public static void getUserLocation(ATGetUserLocationListener listener)
        {
            listener.didGetUserLocation(userLocation);
        }

        public static void initSDK(string appId, string appKey, ATSDKInitListener listener)
        {
            if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(appKey))
            {
                listener.initFail("app id and app key are required");
            }
            else
            {
                listener.initSuccess();
            }
        }

        public static void showGDPRAuth()
        {
            Debug.Log("ATSDK GDPR consent dialog shown");
        }

        internal static void Reset()
        {
            userLocation = kATUserLocationUnknown;
            gdprLevel = UNKNOWN;
        }
    }
}
