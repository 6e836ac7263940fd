// Stand-in for Unity's Quaternion: a rotation kept as its euler angles.
namespace UnityEngine
{
    public struct Quaternion
    {
        public Vector3 eulerAngles { get; private set; }

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }
}
