// Stand-in for the Java side of the Android build (UnityPlayer's currentActivity) that
// TtadManager calls: it logs each call, and messages back as the Java side does, the end of a
// rewarded video to the object named in Init_VRewardVideo and the end of the splash to the
// object named in Splash.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public static class AdActivity
    {
        public const float adSeconds = 1;
        public static readonly List<string> calls = new List<string>();
        static string rewardReceiver;

        internal static void Call(string methodName, object[] args)
        {
            calls.Add(methodName);
            Debug.Log("Java " + methodName + "(" + string.Join(", ", args) + ")");
            switch (methodName)
            {
                case "Init_VRewardVideo":
                    rewardReceiver = (string)args[0];
                    break;
                case "VRewardVideo":
                    SendLater(rewardReceiver, "TestBackCall");
                    break;
                case "Splash":
                    SendLater((string)args[0], "skip");
                    break;
            }
        }

        static void SendLater(string objectName, string methodName)
        {
            if (objectName != null)
            {
                Host.Later(adSeconds, () => GameObject.Find(objectName)?.SendMessage(methodName));
            }
        }

        internal static void Reset()
        {
            calls.Clear();
            rewardReceiver = null;
        }
    }
}
