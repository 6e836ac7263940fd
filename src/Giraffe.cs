/*
 * Two independent triggers each check whether the other has already happened: id 107 from
 * PlayAction opens Tong1, and a tap through Action opens Lu2. Whichever comes second shows KeLi,
 * and two seconds later Tong1 is swapped for Tong2.
 */
using UnityEngine.UI;

/// <summary>
/// 长颈鹿
/// </summary>
public class Giraffe : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(107,()=> 
        {
            OpenObj("Tong1");
            if (GetObj("Lu2").activeSelf)
            {
                OpenObj("KeLi");
                StartDelety(2f, () =>
                {
                    CloseObj("KeLi");
                    CloseObj("Tong1");
                    OpenObj("Tong2");
                });
            }
        });
    }

    /// <summary>
    /// 长颈鹿
    /// </summary>
    public void Action()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("Lu2");
        // Same swap as in PlayAction, so the order of the two triggers does not change the result.
        if (GetObj("Tong1").activeSelf)
        {
            OpenObj("KeLi");
            StartDelety(2f, () =>
            {
                CloseObj("KeLi");
                CloseObj("Tong1");
                OpenObj("Tong2");
            });
        }
    }
}
