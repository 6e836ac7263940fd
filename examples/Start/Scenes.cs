using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part that Unity's scenes play in the game: builds the Init scene when it loads, and
/// a level scene from the names of its objects.
/// </summary>
public static class Scenes
{
    public const string firstScene = "Launch";
    public static readonly string[] languages = { "CN", "CT", "EN", "JP", "KR" };
    public static readonly string[] achievements = { "似曾相识", "小风筝", "娃娃" };

    /// <summary>
    /// Resets the engine, boots the game from its first scene and runs until StartGame is active
    /// and the ads have loaded. setup runs after the reset, before the boot (saved PlayerPrefs,
    /// host-set ad SDK state).
    /// </summary>
    public static void Boot(Action setup = null)
    {
        Host.Reset();
        setup?.Invoke();
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "Init")
            {
                BuildInit();
            }
        };
        Host.Boot(typeof(GameManager).Assembly, firstScene);
        Host.Run(2.5f);
    }

    /// <summary>
    /// A component on a new object, set up before its Awake as a scene's objects are.
    /// </summary>
    public static T Spawn<T>(string name, Action<T> setup = null, Transform parent = null) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.transform.SetParent(parent, false);
        T component = go.AddComponent<T>();
        setup?.Invoke(component);
        go.SetActive(true);
        return component;
    }

    public static T Asset<T>(Action<T> fill = null) where T : ScriptableObject, new()
    {
        T asset = ScriptableObject.CreateInstance<T>();
        fill?.Invoke(asset);
        return asset;
    }

    static void BuildInit()
    {
        Spawn<GameManager>("GameManager", gm =>
        {
            gm.tipDataAll = Asset<TipDataAll>(all => all.tipDataAll = languages.Select(lang => Asset<TipDataGrounp>(g => g.tipDatas.Add(new TipData { Level = 1, tip = lang + " tip 1", sprite = new Sprite { name = "tip 1" }, strategy = lang + " strategy 1" }))).ToArray());
            // Cap 150 and clothes 151 make the clothes with cap, 152.
            gm._MergeItemGrounp = Asset<MergeItemGrounp>(m => m.mergeItemDatas = new[] { new MergeItemData { idGrounp = new[] { 150, 151 }, mergeId = 152 } });
            gm.quan = new GameObject("quan");
            gm.quan.AddComponent<Image>();
            UnityEngine.Object.DontDestroyOnLoad(gm.quan);
            gm.canvas = new GameObject("Canvas").transform;
            gm.canvas.SetParent(gm.transform);
            gm.gameObject.AddComponent<NativeShare>();
        });
        Spawn<SoundManager>("SoundManager", sm =>
        {
            sm.bgm = sm.gameObject.AddComponent<AudioSource>();
            sm.bgm2 = sm.gameObject.AddComponent<AudioSource>();
            sm.effect = sm.gameObject.AddComponent<AudioSource>();
            sm.clips = Enum.GetNames(typeof(SoundType)).Select(n => new AudioClip { name = n }).ToArray();
        });
        Spawn<AchievementManager>("AchievementManager", am => am.achievementGrounp = Asset<AchievementGrounp>(g => g.achievementGrounps.AddRange(achievements.Select((n, i) => new AchievementData { id = i + 1, name = n, sprite = new Sprite { name = n } }))));
        Spawn<ItemManager>("ItemManager", im => im.itemGrounp = Asset<ItemGrounp>(g => g.items.AddRange(new[] { 150, 151, 152 }.Select(id => new ItemData { id = id, sprite = new Sprite { name = "item " + id } }))));
        Spawn<LocalizationManager>("LocalizationManager");
        Spawn<TopOnAdsInterface>("TopOnAdsInterface");
    }

    /// <summary>
    /// Loads level n, built from its objects' names: those after '|' start inactive. Each object
    /// has an Image, a CanvasGroup and an Animator, under the background; the scene has an item
    /// pack of four slots, the success and fail panels and the right button.
    /// </summary>
    public static UIGameManager Level(int n, string objects)
    {
        if (!Singleton<GameManager>.Instance)
        {
            Boot();
        }
        SceneManager.LoadScene("Level" + n);
        Host.Frame();
        GameObject bg = new GameObject("Bg");
        List<GameObject> list = new List<GameObject>();
        string[] parts = objects.Split('|');
        for (int i = 0; i < parts.Length; i++)
        {
            foreach (string name in parts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                GameObject go = Picture(name, bg.transform).gameObject;
                go.AddComponent<CanvasGroup>();
                go.AddComponent<Animator>();
                go.SetActive(i == 0);
                list.Add(go);
            }
        }
        BaseScene scene = Spawn<BaseScene>("Scene", s =>
        {
            s.objects = list.ToArray();
            s.bg = bg;
            s.bgPositions = new float[] { 0, -Screen.width };
        });
        Prop[] slots = Enumerable.Range(0, 4).Select(i => Picture("Slot" + i).gameObject.AddComponent<Prop>()).ToArray();
        Array.ForEach(slots, slot => slot.gameObject.SetActive(false));
        Spawn<ItemPack>("ItemPack", pack => pack.props = slots);
        UIGameManager ui = Spawn<UIGameManager>("UIGameManager", u =>
        {
            u.currentLevel = n;
            u.scene = scene;
            u.rightBtn = Spawn<Button>("RightBtn").gameObject;
            u.success = Spawn<Success>("Success", s =>
            {
                s.achievementImage = Picture("AchievementImage", s.transform);
                s.normalImage = Picture("NormalImage", s.transform);
            });
            u.success.gameObject.SetActive(false);
            u.failPanel = new GameObject("Fail");
            u.failTitle = Spawn<Text>("Title", null, u.failPanel.transform);
            u.failPanel.SetActive(false);
        });
        Host.Frame();
        return ui;
    }

    static Image Picture(string name, Transform parent = null)
    {
        return Spawn<Image>(name, image => image.sprite = new Sprite { name = name }, parent);
    }

    public static GameObject Obj(string name)
    {
        return Singleton<UIGameManager>.Instance.scene.GetObj(name);
    }

    /// <summary>
    /// Adds a prop to the level object of that name.
    /// </summary>
    public static T Add<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }

    /// <summary>
    /// Puts an item in the pack as a tap on a scene item does, and returns its slot.
    /// </summary>
    public static GameObject Give(int id)
    {
        Prop item = Picture("Item" + id).gameObject.AddComponent<Prop>();
        item.id = id;
        Singleton<ItemPack>.Instance.PutIn(item);
        UnityEngine.Object.Destroy(item.gameObject);
        return Singleton<ItemPack>.Instance.props.Last(slot => slot.gameObject.activeSelf && slot.id == id).gameObject;
    }

    /// <summary>
    /// Drops a pack item with that id on the level object of that name.
    /// </summary>
    public static void Drop(int id, string target)
    {
        Host.Drop(Give(id), Obj(target));
    }
}
