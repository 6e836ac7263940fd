// Stand-in for Unity UI's Image.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        public Sprite sprite;

        public void SetNativeSize()
        {
        }
    }
}
