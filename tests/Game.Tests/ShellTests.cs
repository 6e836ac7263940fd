/*
 * Exercises the game's shell end to end. Each test opens with Boot, Level or Host.Reset from the
 * statically imported Scenes helpers, then drives managers, ad wrappers and UI components
 * directly. It checks the active scene, PlayerPrefs keys, component state and the entries recorded
 * in Host.log. Time and input move only through Host.Frame, Host.Run, Host.Click and Host.Drop, so
 * a component's Start, coroutine or click handling shows up only after one of those calls.
 */
using System;
using System.Linq;
using System.Reflection;
using AnyThinkAds.Api;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class ShellTests
{
    /// <summary>
    /// Re-read on every use rather than cached, so after a Reset or scene load it returns whatever
    /// instance Singleton holds at that moment.
    /// </summary>
    static GameManager GM => Singleton<GameManager>.Instance;

    static string Active => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Each line must match a whole Host.log entry; the order of the lines is not checked.
    /// </summary>
    static void Logged(params string[] lines)
    {
        Array.ForEach(lines, l => Assert.Contains(l, Host.log));
    }

    [Fact]
    public void Boot_inits_sdk_loads_ads_and_progress()
    {
        Boot();
        Assert.Equal("StartGame", Active);
        Logged("Scene Init loaded", "Developer Develop callback SDK initSuccess", "TopOn banner loaded", "TopOn native loaded", "TopOn interstitial loaded", "TopOn video loaded");
        Assert.Equal("StartPanel", PlayerPrefs.GetString("OpenPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("AdsAndTip"));
        // With no pre-boot callback setting prefs, the loaded max level is 3.
        Assert.Equal(3, GM.currenMaxLevel);
        // Uses UnityEngine.Object's bool conversion, so this fails if the instance is missing or
        // destroyed.
        Assert.True(TopOnAdsInterface.instance);
    }

    [Fact]
    public void Win_raises_saved_max_level_up_to_24()
    {
        // The callback runs before the boot-time reads, so the saved max level is already 23 when
        // GameManager loads it.
        Boot(() => PlayerPrefs.SetInt("QBcurrentMaxLevel", 23));
        UIGameManager ui = Level(23, "");
        // Winning level 23 saves 24; the second win, on level 24, would give 25 but the value
        // stays at 24, so 24 is the ceiling.
        ui.GameCompelete("娃娃");
        Assert.Equal(24, PlayerPrefs.GetInt("QBcurrentMaxLevel"));
        ui = Level(24, "");
        ui.GameCompelete("娃娃");
        Assert.Equal(24, GM.currenMaxLevel);
    }

    [Fact]
    public void Sound_buttons_toggle_mute_and_saved_mute_applies_at_start()
    {
        Boot(() =>
        {
            PlayerPrefs.SetInt("Bgm", 0);
            PlayerPrefs.SetInt("Effect", 0);
        });
        SoundManager sm = Singleton<SoundManager>.Instance;
        // Both music sources and the effect source start muted because the prefs were 0 before
        // boot.
        Assert.True(sm.bgm.mute && sm.bgm2.mute && sm.effect.mute);
        GM.OnBgmBtn();
        GM.OnEffectBtn();
        Assert.False(sm.bgm.mute || sm.bgm2.mute || sm.effect.mute);
        // Bitwise AND of two 0/1 flags is 1 only when both buttons stored 1; the OR below is 0
        // only when both stored 0.
        Assert.Equal(1, PlayerPrefs.GetInt("Bgm") & PlayerPrefs.GetInt("Effect"));
        GM.OnBgmBtn();
        GM.OnEffectBtn();
        Assert.True(sm.bgm.mute && sm.bgm2.mute && sm.effect.mute);
        Assert.Equal(0, PlayerPrefs.GetInt("Bgm") | PlayerPrefs.GetInt("Effect"));
    }

    [Fact]
    public void Hints_follow_saved_code_or_device_language()
    {
        Boot();
        // With no saved code, the device language picks the table: Japanese gives JP.
        Application.systemLanguage = SystemLanguage.Japanese;
        GM.LoadLanguage();
        Assert.Equal("JP tip 1", GM.GetTip(1));
        Application.systemLanguage = SystemLanguage.French;
        GM.LoadLanguage();
        // French has no table of its own and falls back to English.
        Assert.Equal("EN strategy 1", GM.GetGong(1));
        PlayerPrefs.SetString("Language", "CT");
        GM.LoadLanguage();
        // A saved code outranks the device language.
        Assert.Equal("CT tip 1", GM.GetTip(1));
        PlayerPrefs.SetString("Language", "XX");
        GM.LoadLanguage();
        // The unrecognised code XX neither falls back to English nor to the device language; the
        // CT table from the previous load stays in use.
        Assert.Equal("CT strategy 1", GM.GetGong(1));
        Assert.Equal("tip 1", GM.GetSprite(1).name);
        // The tables hold a single entry, so index 2 yields null for tips, strategies and sprites
        // alike.
        Assert.Null(GM.GetTip(2));
        Assert.Null(GM.GetGong(2));
        Assert.Null(GM.GetSprite(2));
    }

    [Fact]
    public void Reward_video_runs_callback_after_ad()
    {
        Boot();
        bool rewarded = false;
        GM.ShowAdsVedio(() => rewarded = true);
        // Checked with no Frame in between, so the reward callback must run before ShowAdsVedio
        // returns.
        Assert.True(rewarded);
        Logged("TopOn video played");
    }

    [Fact]
    public void Share_and_comment_open_links()
    {
        Boot();
        GM.Share();
        GM.Comment();
        // Matched by prefix because the share entry carries more text after the link.
        Assert.Contains(Host.log, l => l.StartsWith("NativeShare https://www.taptap.com/app/SHARE_APP_ID"));
        Logged("OpenURL https://www.taptap.com/app/REVIEW_APP_ID");
    }

    [Fact]
    public void Click_spawns_quan_at_pointer()
    {
        Boot();
        // One frame with no click must spawn nothing.
        Host.Frame();
        Assert.Null(GameObject.Find("quan(Clone)"));
        Vector3 pos = new Vector3(100, 300, 7);
        // The z of 7 is discarded: the spawned object keeps world x and y with z forced to 0.
        Host.Click(pos);
        Host.Frame();
        Transform quan = GameObject.Find("quan(Clone)").transform;
        Vector3 world = Camera.main.ScreenToWorldPoint(pos);
        Assert.Equal(GM.canvas, quan.parent);
        Assert.Equal(new Vector3(world.x, world.y, 0), quan.position);
    }

    [Fact]
    public void Reset_rereads_prefs_and_reinits_managers()
    {
        // Prefs and manager data are changed after the level loads so Reset has to re-read them,
        // not reuse values cached at boot.
        Level(3, "");
        PlayerPrefs.SetInt("QBcurrentMaxLevel", 7);
        PlayerPrefs.SetString("Language", "KR");
        Sprite a = new Sprite(), item = new Sprite();
        Singleton<AchievementManager>.Instance.achievementGrounp.achievementGrounps.Add(new AchievementData { name = "新", sprite = a });
        Singleton<ItemManager>.Instance.itemGrounp.items.Add(new ItemData { id = 153, sprite = item });
        GM.Reset();
        // One frame lets the reloaded start scene run its setup before the checks.
        Host.Frame();
        Assert.Equal("StartGame", Active);
        Assert.Equal(7, GM.currenMaxLevel);
        Assert.Equal("KR tip 1", GM.GetTip(1));
        // The lookups find entries added after boot, so Reset makes these managers read their data
        // lists again.
        Assert.Same(a, Singleton<AchievementManager>.Instance.GetSpAchievementByName("新"));
        Assert.Same(item, Singleton<ItemManager>.Instance.GetSprite(153));
    }

    [Fact]
    public void Merge_finds_recipe_either_order_and_merges_pack_items()
    {
        Level(13, "");
        // 150 with 151 gives 152; a pair with no recipe gives 0.
        Assert.Equal(152, GM.MergeResult(150, 151));
        Assert.Equal(0, GM.MergeResult(150, 152));
        GameObject cap = Give(150), clothes = Give(151);
        // A successful drop turns the target into 152, swaps its Image sprite and hides the
        // dragged item.
        Host.Drop(cap, clothes);
        Prop merged = clothes.GetComponent<Prop>();
        Assert.Equal(152, merged.id);
        Assert.Equal("item 152", clothes.GetComponent<Image>().sprite.name);
        Assert.False(cap.activeSelf);
        cap = Give(150);
        // An unmatched pair leaves the dragged item active and the target unchanged.
        Host.Drop(cap, clothes);
        Assert.True(cap.activeSelf);
        Assert.Equal(152, merged.id);
    }

    [Fact]
    public void TopOn_ads_show_and_second_interface_destroys_itself()
    {
        Boot();
        TopOnAdsInterface t = TopOnAdsInterface.instance;
        bool rewarded = false;
        t.showBannerAd();
        t.removeBannerAd();
        t.showNativeAd();
        t.hideNativeAd();
        t.showIntersAd();
        t.showVideoAd(() => rewarded = true);
        Assert.True(rewarded);
        Logged("TopOn banner shown", "TopOn banner removed", "TopOn native shown", "TopOn native hidden", "TopOn interstitial shown", "TopOn video played");
        // Under the kept GameManager, so the scene load its Start asks for does not remove it.
        TopOnAdsInterface second = Spawn<TopOnAdsInterface>("Second", null, GM.transform);
        // One frame runs the second instance's Start, which destroys it and keeps the first as the
        // instance.
        Host.Frame();
        Assert.False(second);
        Assert.Same(t, TopOnAdsInterface.instance);
    }

    [Theory]
    [InlineData(ATSDKAPI.UNKNOWN, true)]
    [InlineData(ATSDKAPI.PERSONALIZED, false)]
    public void EU_consent_only_while_gdpr_unknown(int level, bool shown)
    {
        Boot(() =>
        {
            ATSDKAPI.userLocation = ATSDKAPI.kATUserLocationInEU;
            ATSDKAPI.gdprLevel = level;
        });
        Assert.Equal(shown, Host.log.Contains("ATSDK GDPR consent dialog shown"));
    }

    [Fact]
    public void Ttad_loads_ads_shows_them_and_splash_skips_to_scene_0()
    {
        Boot();
        TtadManager t = Spawn<TtadManager>("Ttad");
        // ShowSplash followed by a frame records the first init call.
        t.ShowSplash();
        Host.Frame();
        for (int i = 1; i <= 4; i++)
        {
            Assert.Equal(i, AdActivity.calls.Count);
            // Each further 0.5 s adds one more call, so the five init calls in the list below
            // arrive half a second apart.
            Host.Run(0.5f);
        }
        t.BannerBtnClick();
        t.BannerHidden();
        t.InteractionBtnClick();
        t.inInformation();
        t.InfoHidden();
        int rewards = 0;
        t.ShowRewardADClick(() => rewards++);
        Host.Run(0.9f);
        // No reward is counted within 0.9 s.
        Assert.Equal(0, rewards);
        Host.Run(0.2f);
        t.TestBackCall();
        // By the time 1.1 s have passed and TestBackCall has run, the reward callback has fired
        // exactly once.
        Assert.Equal(1, rewards);
        t.ShowSplash();
        Host.Run(1.1f);
        // The second splash loads build index 0 after 1.1 s.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        // Although ShowSplash was called twice, only one Splash call is recorded, and it comes
        // last.
        Assert.Equal(new[] { "Init", "Init_Banner600_90", "Init_Interaction", "Init_FkInformation", "Init_VRewardVideo", "BannerloadExpressAd_600_90", "CloseBanner600_90", "InteractionloadAd", "OkFKInformation", "CloseFkInformation", "VRewardVideo", "Splash" }, AdActivity.calls);
    }

    [Fact]
    public void Message_centre_broadcasts_until_removed_and_ShowText_toggles_its_label()
    {
        Host.Reset();
        int n = 0;
        CallBack cb = () => n++;
        MessaggeCenter.AddListener(MessageType.ShowText, cb);
        MessaggeCenter.Broadcast(MessageType.ShowText);
        MessaggeCenter.RemoveListener(MessageType.ShowText, cb);
        // Removing a listener that is no longer registered is expected to pass without error.
        MessaggeCenter.RemoveListener(MessageType.ShowText, cb);
        MessaggeCenter.Broadcast(MessageType.ShowText);
        Assert.Equal(1, n);
        Text label = Spawn<Text>("Label");
        label.gameObject.SetActive(false);
        Spawn<ShowText>("ShowText", s => s.content = label);
        // The frame lets ShowText subscribe before the broadcasts.
        Host.Frame();
        MessaggeCenter.Broadcast(MessageType.ShowText);
        // The first broadcast fills and shows the hidden label; the second hides it again.
        Assert.Equal("我不好", label.text);
        Assert.True(label.gameObject.activeSelf);
        MessaggeCenter.Broadcast(MessageType.ShowText);
        Assert.False(label.gameObject.activeSelf);
    }

    [Fact]
    public void Results_show_panels_and_Over_runs_back_to_menu()
    {
        // The names used with Obj below appear in the string passed to Level.
        UIGameManager ui = Level(24, "XiaoHuang WeakMen MuscleMen Teacher XiaoHuangRunEnd | XiaoHuangRun WeakMenRun MuscleMenRun TeacherRun");
        ui.GameCompelete("小风筝");
        Assert.True(ui.success.gameObject.activeSelf);
        // A non-empty achievement name shows that achievement's sprite, hides the plain image and
        // stops the game.
        Assert.Equal("小风筝", ui.success.achievementImage.sprite.name);
        Assert.False(ui.success.normalImage.gameObject.activeSelf || ui.isGameStart);
        ui.success.gameObject.SetActive(false);
        ui.GameCompelete("");
        // An empty name shows the plain image and no achievement.
        Assert.True(ui.success.normalImage.gameObject.activeSelf);
        Assert.False(ui.success.achievementImage.gameObject.activeSelf);
        ui.success.gameObject.SetActive(false);
        ui.GameOver("失误");
        Assert.True(ui.failPanel.activeSelf);
        Assert.Equal("失误", ui.failTitle.text);
        Obj("XiaoHuangRunEnd").transform.position = new Vector3(900, 0, 0);
        Spawn<Over>("Over", o => o.gameObjects = ui.scene.objects);
        // After 7.9 s the Run objects are shown and the originals hidden.
        Host.Run(7.9f);
        Assert.True(Obj("TeacherRun").activeSelf);
        Assert.False(Obj("XiaoHuangRun").activeSelf || Obj("Teacher").activeSelf);
        // By 8.1 s in total, Over has returned to the start scene.
        Host.Run(0.2f);
        Assert.Equal("StartGame", Active);
    }

    [Fact]
    public void Tutorial_steps_through_windows_card_and_door()
    {
        // The names used with Obj and Add below appear in the string passed to Level.
        UIGameManager ui = Level(0, "WindowsRight WindowsLeft CardArea Card Door XiaoLan XiaoHuang | XiaoLanOpen DoorOpen XiaoLan2 XiaoHuangBack");
        GameObject[] steps = Enumerable.Range(0, 4).Select(i => new GameObject("Step" + i)).ToArray();
        Array.ForEach(steps, s => s.SetActive(false));
        GameObject hand = new GameObject("Hand");
        Tutorial t = Spawn<Tutorial>("Tutorial", x =>
        {
            x.steps = steps;
            x.hand = hand;
            x.end1 = new GameObject("End1").transform;
            x.end1.position = new Vector3(100, 0, 0);
        });
        Add<Door>("Door");
        // The card must carry the DoorCard id for the later drop onto the door to count.
        Add<Prop>("Card").id = (int)Ids.DoorCard;
        Host.Frame();
        Add<Windows>("WindowsRight").Action();
        // Opening the right window advances the tutorial from step 0 to step 1 after about a
        // second.
        Host.Run(1.1f);
        Assert.True(steps[1].activeSelf && !steps[0].activeSelf);
        Add<Card>("Card").Action();
        Host.Run(1);
        // Taking the card shows step 2 and a hand moved to the right, toward end1 at x 100.
        Assert.True(steps[2].activeSelf && hand.activeSelf && hand.transform.position.x > 0);
        // The card taken earlier is expected at the front of the pack.
        Host.Drop(Singleton<ItemPack>.Instance.props[0].gameObject, Obj("Door"));
        Assert.False(hand.activeSelf);
        t.Action();
        // Finishing the tutorial skips the success panel, shows step 3, starts the game, stores
        // QBTutorial=1 and moves to level 1.
        Host.Run(5.1f);
        Assert.False(ui.success.gameObject.activeSelf);
        Assert.True(steps[3].activeSelf && ui.isGameStart);
        Assert.Equal(1, PlayerPrefs.GetInt("QBTutorial"));
        Assert.Equal(1, ui.currentLevel);
        t.Action();
        // A further Action then awards the achievement named in the assertion.
        Assert.Equal("似曾相识", ui.success.achievementImage.sprite.name);
    }

    [Theory]
    [InlineData(1440, 1920, 1)]
    [InlineData(1080, 2400, 1.25f)]
    [InlineData(1440, 2400, 1.3333f)]
    public void CG_scales_up_for_tall_screens(int w, int h, float scale)
    {
        Host.Reset();
        Screen.width = w;
        Screen.height = h;
        CG cg = Spawn<CG>("CG");
        Host.Frame();
        // Expected Y scale per resolution, compared to three decimal places, so 1.3333 matches any
        // value rounding to 1.333.
        Assert.Equal(scale, cg.transform.localScale.y, 3);
    }

    [Fact]
    public void Gallery_groups_marks_seen_and_pages()
    {
        Host.Reset();
        string[] names = { "Npc", "NanZhu", "NvZhu", "NanEr", "NvEr" };
        PeopleDataGrounp[] groups = names.Select(_ => Asset<PeopleDataGrounp>()).ToArray();
        Sprite[] sprites = new[] { "男主1", "女主", "男二", "女二", "男主2", "路人" }.Select(n => new Sprite { name = n }).ToArray();
        Spawn<PeopleChange>("Change", c =>
        {
            c.sprites = sprites;
            (c.Npc, c.NanZhu, c.NvZhu, c.NanEr, c.NvEr) = (groups[0], groups[1], groups[2], groups[3], groups[4]);
        });
        Host.Frame();
        // PeopleChange sorts sprites into groups by name: both 男主 sprites go to NanZhu, and 路人,
        // matching no named group, goes to Npc.
        Assert.Equal(new[] { "路人", "男主1 男主2", "女主", "男二", "女二" }, groups.Select(g => string.Join(" ", g.peoplesList.Select(p => p.name))));
        // Showing sprites[4] through ShowPeoPle marks it as seen.
        Spawn<Image>("Show", i => i.sprite = sprites[4]).gameObject.AddComponent<ShowPeoPle>();
        PeoPleManager m = Spawn<PeoPleManager>("Manager", p =>
        {
            for (int i = 0; i < 5; i++)
            {
                // The group fields are private, so they are set by reflection using the same names
                // as the groups array.
                typeof(PeoPleManager).GetField(names[i], BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p, groups[i]);
            }
        });
        Host.Frame();
        // The default group, NanZhu, has two entries and so two pages.
        Assert.Equal(2, m.maxPage);
        Assert.Equal(new[] { sprites[4].GetInstanceID() }, m.haveId);
        // Pages are 1-based: page 2 is the second entry.
        Assert.Same(sprites[4], m.GetSprite(2));
        m.ChangePeopleDataGrounp(PeopleType.NPC);
        Assert.Equal(1, m.maxPage);
        Assert.Empty(m.haveId);
        Assert.Same(sprites[5], m.GetSprite(1));
        // After a restart the same sprite loads as a new object with another instance ID.
        groups[1].peoplesList[1].sprite = new Sprite { name = "男主2" };
        m.ChangePeopleDataGrounp(PeopleType.NanZhu);
        // The seen mark follows the sprite name, so it is reported with the new object's instance
        // ID.
        Assert.Equal(new[] { groups[1].peoplesList[1].sprite.GetInstanceID() }, m.haveId);
    }

    [Fact]
    public void Test_gives_achievements_sprites_by_id()
    {
        Host.Reset();
        AchievementGrounp g = Asset<AchievementGrounp>(a => a.achievementGrounps.AddRange(Enumerable.Range(1, 3).Select(i => new AchievementData { id = i })));
        Sprite[] sprites = { new Sprite { name = "a2" }, new Sprite { name = "a1" } };
        Spawn<Test>("Test", t =>
        {
            t.achievementGrounp = g;
            t.sprites = sprites;
        });
        Host.Frame();
        // Sprites are matched by name to ids, so a1 goes to id 1 and a2 to id 2, whatever their
        // array order.
        Assert.Same(sprites[1], g.achievementGrounps[0].sprite);
        Assert.Same(sprites[0], g.achievementGrounps[1].sprite);
        // Id 3 has no matching sprite and is only logged.
        Logged("图片为空,id为3");
    }
}
