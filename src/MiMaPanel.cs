/*
 * Drives a digit keypad: ActionNum writes a digit into the first empty slot, ClearNum wipes every
 * slot, and Result joins the digits and compares them with rightPassword. mimaDic marks which
 * large slot images are filled, and enterNum holds the digit for each slot. The large and small
 * image lists are updated in step, index by index. A match closes BaoXianDoor and opens raycasts
 * on WaWaArea; a mismatch stops the game and calls GameOver.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MiMaPanel : BaseProp
{
    /// <summary>
    /// Sized 4 and indexed with allmima's indices in ActionNum, so allmima must hold at most four
    /// images.
    /// </summary>
    int[] enterNum = new int[4];
    Dictionary<Image, bool> mimaDic = new Dictionary<Image, bool>();
    public Sprite[] sprites;
    public List<Image> allmima;
    public List<Image> littleAlMiMa;
    public string rightPassword;

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void Start()
    {
       Init();
    }

    public void Init()
    {
        mimaDic.Clear();
        for (int i = 0; i < allmima.Count; i++)
        {
            // Add throws if allmima lists the same Image twice.
            mimaDic.Add(allmima[i], false);
        }

        for (int i = 0; i < enterNum.Length; i++)
        {
            enterNum[i] = 0;
        }
    }

    //添加密码
    public void ActionNum(int num)
    {
        // Once every slot is marked filled, a further digit is ignored.
        for (int i = 0; i < allmima.Count; i++)
        {
            if (!mimaDic[allmima[i]])
            {
                allmima[i].sprite = sprites[num];
                littleAlMiMa[i].sprite= sprites[num];
                allmima[i].SetNativeSize();
                mimaDic[allmima[i]] = true;
                enterNum[i] = num;
                break;
            }
        }
    }

    //提交
    public void Result()
    {
        string result = null;
        for (int i = 0; i < enterNum.Length; i++)
        {
            // Unfilled slots keep 0, so entering 1 and 2 and then submitting gives "1200". Adding
            // a string to the initial null yields just that string.
            result += enterNum[i].ToString();
        }

        if (rightPassword.Equals(result))
        {
            CloseObj("BaoXianDoor");
            OpenImageRaycast(GetObj("WaWaArea"));
            Hide();
        }
        else
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            OpenObj("Boom");
            GameOver("密码错误");
            Hide();
        }
    }

    //清除记录
    public void ClearNum()
    {
        for (int i = 0; i < enterNum.Length; i++)
        {
            enterNum[i] = 0;
        }

        for (int i = 0; i < allmima.Count; i++)
        {
            allmima[i].sprite = sprites[0];
            allmima[i].SetNativeSize();
            littleAlMiMa[i].sprite = sprites[0];
            mimaDic[allmima[i]] = false;
        }
    }

    public void Hide()
    {
        CloseObj("MiMaPanel");
    }
}
