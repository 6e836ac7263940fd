// Stand-in for Unity's AndroidJavaObject: calls go to the stand-in activity in
// UnityEngine.Android.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Android.AdActivity.Call(methodName, args);
        }
    }
}
