// Stand-in for the NativeShare plug-in: logs what it would hand to the system share sheet.
using UnityEngine;

public class NativeShare : MonoBehaviour
{
    public void Share(string text, string file, string url, string subject)
    {
        Debug.Log("NativeShare " + text + " " + file + " " + url + " " + subject);
    }
}
