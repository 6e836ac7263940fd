// Stand-in for Unity UI's Graphic: colour and whether it takes taps.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }
}
