/*
 * Registers with the message center at Start; each ShowText broadcast sets the label's fixed text
 * and flips its GameObject between active and inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowText : MonoBehaviour
{
    public Text content;
    void Start()
    {
        MessaggeCenter.AddListener(MessageType.ShowText, Show);
    }
    void Update()
    {

    }
    private void Show()
    {
        ShowText2();
    }
    public void ShowText2()
    {
        content.text = "我不好";
        // A visible label is hidden and a hidden one is shown.
        if (content.gameObject.activeSelf)
        {
            content.gameObject.SetActive(false);
        }
        else
        {
            content.gameObject.SetActive(true);
        }
    }
}
