/*
 * Persistent singleton holding saved progress, audio toggles, language-specific tip data and merge
 * recipes. Awake runs Init, which reads PlayerPrefs, picks the tip group and loads the StartGame
 * scene; Reset reruns Init and then the achievement, item and localization managers. Tip lookups
 * read the group LoadLanguage chose, merge lookups read _MergeItemGrounp, and Update spawns a tap
 * marker on each left-button release.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : PersistentSingleton<GameManager>
{
    public int maxPage;
    /// <summary>
    /// Highest unlocked level, saved under QBcurrentMaxLevel; it starts at 3, and Next raises it by
    /// one up to 24.
    /// </summary>
    public int currenMaxLevel;
    /// <summary>
    /// Audio flags, 0 for muted and 1 for on, mirrored to the Bgm and Effect PlayerPrefs keys.
    /// </summary>
    [HideInInspector] public int bgm;
    [HideInInspector] public int effect;
    public TipDataAll tipDataAll;
    public LevelIconGrounp _levelIconGrounp;
    [HideInInspector] public TipDataGrounp _TipDataGrounp;
    public GameObject quan;
    public Transform canvas;
    public Text text;
    [HideInInspector] public int multiple = 1;
    public MergeItemGrounp _MergeItemGrounp;
    protected override void Awake()
    {
        base.Awake();
        
        Init();
    }
    public void Init()
    {
        currenMaxLevel = PlayerPrefs.GetInt("QBcurrentMaxLevel", 3);
        LoadLanguage();
        maxPage = 4;
        // Because Init loads the StartGame scene, every call, including the one from Reset,
        // returns to the start screen.
        PlayerPrefs.SetString("OpenPanel", "StartPanel");
        SceneManager.LoadScene("StartGame");
        bgm = PlayerPrefs.GetInt("Bgm", 1);
        effect = PlayerPrefs.GetInt("Effect", 1);
        PlayerPrefs.SetInt("AdsAndTip", 1);
    }
    public void LoadLanguage()
    {
        // A saved code picks index 0 to 4; a code outside the five cases leaves _TipDataGrounp as
        // it was.
        if (PlayerPrefs.HasKey("Language"))
        {
            switch (PlayerPrefs.GetString("Language"))
            {
                case "CN":
                    _TipDataGrounp = tipDataAll.tipDataAll[0];
                    break;
                case "CT":
                    _TipDataGrounp = tipDataAll.tipDataAll[1];
                    break;
                case "EN":
                    _TipDataGrounp = tipDataAll.tipDataAll[2];
                    break;
                case "JP":
                    _TipDataGrounp = tipDataAll.tipDataAll[3];
                    break;
                case "KR":
                    _TipDataGrounp = tipDataAll.tipDataAll[4];
                    break;
            }
        }
        else
        {
            // Without a saved choice the system language decides, and any language other than the
            // Chinese variants, Japanese and Korean gets index 2, the group used for EN.
            if (Application.systemLanguage == SystemLanguage.Chinese|| Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[0];
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[1];
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[3];
            }
            else if(Application.systemLanguage == SystemLanguage.Korean)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[4];
            }
            else
            {
                _TipDataGrounp = tipDataAll.tipDataAll[2];
            }
        }
        
    }    
    public void Share()
    {
        GetComponent<NativeShare>().Share("https://www.taptap.com/app/SHARE_APP_ID", "", "", "");
    }
    public void ShowAdsVedio(System.Action mback, System.Action player = null)
    {
        TopOnAdsInterface.instance.showVideoAd(mback);
    }
    public void Comment()
    {
        Application.OpenURL("https://www.taptap.com/app/REVIEW_APP_ID");
    }
    public void OnBgmBtn()
    {
        // Any nonzero value counts as on, so the toggle always lands on 0 or 1 before being saved.
        bgm = bgm != 0 ? 0 : 1;
        if (bgm == 0)
        {
            Singleton<SoundManager>.Instance.MuteBgm();
            PlayerPrefs.SetInt("Bgm", 0);
        }
        else
        {
            Singleton<SoundManager>.Instance.ListenBgm();
            PlayerPrefs.SetInt("Bgm", 1);
        }
    }
    public void OnEffectBtn()
    {
        effect = effect != 0 ? 0 : 1;
        if (effect == 0)
        {
            Singleton<SoundManager>.Instance.MuteEffect();
            PlayerPrefs.SetInt("Effect", 0);
        }
        else
        {
            Singleton<SoundManager>.Instance.ListenEffect();
            PlayerPrefs.SetInt("Effect", 1);
        }
    }
    public void Next()
    {
        if (currenMaxLevel < 24)
        {
            currenMaxLevel += 1;
            PlayerPrefs.SetInt("QBcurrentMaxLevel", currenMaxLevel);
        }
    }
    public void Update()
    {
        // A left-button release anywhere instantiates the quan prefab under canvas at the
        // pointer's world x and y, with z set to 0.
        if (Input.GetMouseButtonUp(0))
        {
            GameObject quan = Instantiate(this.quan, canvas, false);
            quan.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }        
    }
    /// <summary>
    /// A linear scan returns the first entry for the level, or null. GetGong does the same for
    /// strategy, while GetSprite always reads group 0, so sprites do not change with language.
    /// </summary>
    public string GetTip(int level)
    {
        foreach (var d in _TipDataGrounp.tipDatas)
        {
            if (d.Level == level)
            {
                return d.tip;
            }
        }
        return null;
    }
    public Sprite GetSprite(int level)
    {
        foreach (var d in tipDataAll.tipDataAll[0].tipDatas)
        {
            if (d.Level == level)
            {
                return d.sprite;
            }
        }
        return null;
    }
    public string GetGong(int level)
    {
        foreach (var d in _TipDataGrounp.tipDatas)
        {
            if (d.Level == level)
            {
                return d.strategy;
            }
        }
        return null;
    }
    public void Reset()
    {
        Init();
        Singleton<AchievementManager>.Instance.Init();
        Singleton<ItemManager>.Instance.Init();
        Singleton<LocalizationManager>.Instance.Init();
    }
    /// <summary>
    /// Returns the mergeId of the first recipe whose pair matches the two ids in either order, or 0
    /// when none does.
    /// </summary>
    public int MergeResult(int id1, int id2)
    {
        for (int i = 0; i < _MergeItemGrounp.mergeItemDatas.Length; i++)
        {
            if (ContainId(_MergeItemGrounp.mergeItemDatas[i].idGrounp, id1, id2))
            {
                return _MergeItemGrounp.mergeItemDatas[i].mergeId;
            }
        }
        return 0;
    }
    /// <summary>
    /// Only the first two entries form the pair. For {5, 7} and ids (7, 5), k is 1 and idGrounp[0]
    /// is 5, so it matches. An id found at index 0 or 1 needs both entries present.
    /// </summary>
    bool ContainId(int[] idGrounp, int id1, int id2)
    {
        for (int k = 0; k < idGrounp.Length; k++)
        {
            if (idGrounp[k] == id1)
            {
                if (k == 0 && idGrounp[1] == id2)
                {
                    return true;
                }
                if (k == 1 && idGrounp[0] == id2)
                {
                    return true;
                }

            }
        }
        return false;
    }
}
/// <summary>
/// Serializable name, url and sprite record; GameUrlGrounp stores a list of them as a
/// ScriptableObject asset.
/// </summary>
[System.Serializable]
public class GameUrl
{
    public string name;
    public string url;
    public Sprite sprite;
}
public class GameUrlGrounp : ScriptableObject
{    
    [SerializeField] public List<GameUrl> games;
}
