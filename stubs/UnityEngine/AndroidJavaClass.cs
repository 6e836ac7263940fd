// Stand-in for Unity's AndroidJavaClass: UnityPlayer's static currentActivity is the stand-in
// activity in UnityEngine.Android.
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (T)new AndroidJavaObject(fieldName) : null;
        }
    }
}
