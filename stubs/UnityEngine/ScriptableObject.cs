// Stand-in for Unity's ScriptableObject: a data asset the host creates and fills.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            T asset = new T();
            FillDefaults(asset);
            return asset;
        }
    }
}
