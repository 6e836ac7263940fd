// Stand-in for the AnyThink SDK's Android log bridge.
using UnityEngine;

namespace AnyThinkAds.Android
{
    public class ATMsgTools
    {
        public void printLogI(string msg)
        {
            Debug.Log(msg);
        }
    }
}
