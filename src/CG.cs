/*
 * Uniformly scales this object so art made for 1080x1920 fills screens taller than 1920 pixels,
 * using the screen size read once in Start.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CG : MonoBehaviour
{
    float width;
    float height;


    float m_width = 1080;
    float m_height = 1920;

    void Start()
    {
        width = Screen.width;
        height = Screen.height;
        ChangeScale();
    }

    public void ChangeScale()
    {
        // Shorter screens keep their scale. For 1242x2688 the ratios are 1.15 and 1.4, so the
        // larger one, 1.4, is used.
        if (height > m_height)
        {
            //根据策划 切图的比例，当前屏幕和 切图的占比。

            float widthScale = width / m_width;
            float heightScale = height / m_height;


            //设置屏幕的尺寸 为 切图缩放对应比例上

            //都适配

            if (widthScale >= heightScale)
            {
                transform.localScale = widthScale * Vector3.one;
            }
            else
            {
                transform.localScale = heightScale * Vector3.one;
            }
        }

    }
}
