/*
 * Reacts to two ids that PlayAction passes to ConstainIdOnce. For 109, ShowMouth hides this image
 * and plays mouth frames, then ends with a fly-away GameOver if DuoLa3 is still showing. For 130,
 * ShowJiao hides the image, swaps two take frames after half a second and then deactivates this
 * object.
 */
using UnityEngine.UI;

public class DuoLa : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(109, ShowMouth);
        ConstainIdOnce(130, ShowJiao);
    }

    void ShowMouth()
    {
        OpenObj("MouthDuo");
        GetComponent<Image>().enabled = false;
        OpenObj("DuoLa2");
        StartCoroutine(Delety(0.3f,()=> 
        {
            CloseObj("DuoLa2");
            OpenObj("DuoLa3");
            StartCoroutine(Delety(1, () =>
            {
                // Only proceeds if DuoLa3 is still active 1.3 seconds (0.3 + 1) after ShowMouth
                // began.
                if (GetObj("DuoLa3").activeSelf)
                {
                    Singleton<UIGameManager>.Instance.isGameStart = false;
                    CloseObj("DuoLa3");
                    OpenObj("DuoLaFly");
                    StartCoroutine(Delety(1, () => { GameOver("错失良机"); }));
                }
            }));
        }));
    }

    void ShowJiao()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("DuoLaTake1");
        StartCoroutine(Delety(0.5f, () =>
        {
            CloseObj("DuoLaTake1");
            OpenObj("DuoLaTake2");
            // Deactivating this object also cancels any pending coroutine from ShowMouth.
            gameObject.SetActive(false);
        }));
    }


}
