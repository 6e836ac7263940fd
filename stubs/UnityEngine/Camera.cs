// Stand-in for Unity's main camera: orthographic, 5 world units from the centre to the top of
// the screen.
namespace UnityEngine
{
    public class Camera
    {
        public const float orthographicSize = 5;

        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = orthographicSize * 2 / Screen.height;
            return new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
        }
    }
}
