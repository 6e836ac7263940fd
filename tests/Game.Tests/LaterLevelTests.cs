/*
 * Drives levels 11 to 21 end to end on the stub host. Each test builds a level from the shared
 * name list U through L, adds the game behaviours it needs onto named objects, then calls their
 * action methods, drops items by id or invokes buttons. It then advances time with Host.Run and
 * asserts which objects are active and which ending the UI shows. L keeps the loaded level's
 * UIGameManager in the static field ui, which End reads, so L must run, directly or through Ride
 * or Rain, before End. Ride and Rain build the common set-ups of level 13 and of the rain levels,
 * and theories taking a first index run two steps in both orders.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class LaterLevelTests
{
    // One scene holding every object the props of L11-L21 name; tests switch extra ones on.
    const string U = "Giraffe Grass Grass1 Grass2 Grass3 Grass4 BaoAnEnd XiaoLan XiaoHuang XiaoZiEnd XiaoFen XiaoHuangBei GanTan XiaoHuangRunEnd Ground FengShanClose Hua1End ShouHuo1 ZhuZi LanGan CaoZongGan ZhuZiEnd Zui Desk Phone XiaoHuangErJI Cloud Mask MaskEnd Cafe DoorClose Plane SanXiangEnd PaiZi StopBtn DiaoHuanBadDown1 DiaoHuanBadDown2 XiaoLanArea XiaoHei Cat BirdArea Bird LightEnd CatPuEnd XiaoFenCafeEnd WaWa2End"
        + " | Tong1 Lu2 KeLi Tong2 Hole1 Hole2 Hole3 Hole4 BaoAn XiaoLanCry XiaoHuangQian TongLuo XiaoZi XiaoZiAngry XiaoFenCry XiangJiaoPi XiaoZiJump XiaoZi2 XiaoZiCapClothes XiaoZiCapClothes2 XiaoZiCapClothesAngry XiaoZiCapClothesDown XiaoZiDown XiaoLanClothesCap XiaoHuangTake XiaoFenHappy XiaoLanClothesCapAngry XiaoHuangRun ShouHuo ShouHuoAngry XiaoZiFly XiaoFenWang XiaoZiFly2 XiaoHuangXiu2 XiaoLanXiu XiaoZiXi XiaoFenXiu XiaoZiXiHong XiaoHuangCos XiaoZiCos XiaoLanAngry XiaoHuangZhui FengShanOpen XiaoFenReng Hua XiaoLanXiaoHuang Hua1 CG2 XiaoLanCap XiaoLanClothes XiaoLan2 XiaoFenYuWei XiaoLanYuWei CaoZongGan2 RedBu HuanHu HeiXian NaiLao Mouth Ufo PhoneLight PhoneHei Yu PengClose PengOpen San XiaoHuangShi XiaoHuangSan XiaoLanAngry2 WuDingCat CatJump CatCafe XiaoHuang2 XiaoHuangTui DoorOpen SanXiang San2 Box CatAngry ButtonOn Stop DiaoHuanBad1 DiaoHuanBad2 XiaoHuangShuai XiaoLanShuai XiaoHuangBao"
        + " XiaoFenXia MouthFen XiaoHuangXiu XiaoZiXiu XiaoFenCafe XiaoLanDou Cafe3 Cafe4 XiaoFenCafe2 Heart Heart2 CatPu XiaoFenCafeDao XiaoHuangXia XiaoHeiQuan XiaoLanDao JieNiGui JieNiGuiPen JieNiGuiGreen JieNiGuiGreenPen RenGui RenGuiCi XiaoHeiDao XiaoLanPa XiaoHeiAngry XiaoHeiAngryQuan XiaoLanDi BirdFlyBread XiaoLanDi2 XiaoHuangBi Light2 XiaoLanSit Light XiaoLanSitGanGa XiaoHuangTuan XiaoLanSit2 Light3 XiaoHuangDanJia XiaoHuangDanJia2 XiaoLanGanGa XiaoHuangXi XiaoFenGaoXing XiaoLanDiXin XiaoHuangQ XiaoLanDiQing Close Open XiaoLanDiAngry XiaoHuangKong XiaoLanLei XiaoHuangWaWa XiaoHuangXiangLian XiaoLanMo Yan XiaoLanCat YaoLanMo YaoLan YaoLing XiaoHuangDou XiaoLanCos XiaoLanCosCat Cat5 XiaoLanCafe XiaoLanCafeDao Hand RengSk1 WaWa2 XiaoLanBao XiaoLanBaoTake XiaoLanBaoJie XiaoLanBeiZa";

    /// <summary>
    /// Static, so it is shared by every test in this class; each L call replaces it, so End always
    /// checks the level loaded last.
    /// </summary>
    static UIGameManager ui;

    /// <summary>
    /// Boots the host, builds level n from U, then switches on each space-separated name in on.
    /// Empty entries are dropped, so "" switches nothing on and doubled spaces do no harm.
    /// </summary>
    static void L(int n, string on = "")
    {
        Boot();
        ui = Level(n, U);
        foreach (string s in on.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Obj(s).SetActive(true);
        }
    }

    static bool On(string name)
    {
        return Obj(name).activeSelf;
    }

    // Runs t seconds, then checks the ending: a win, a fail with that title, or none for "".
    static void End(float t, string title, bool win = false)
    {
        Host.Run(t);
        // A win must show the success object. Any title other than "" without a win expects the
        // fail panel, so End(t, "") asserts that the level has neither won nor failed yet.
        Assert.Equal(win, ui.success.gameObject.activeSelf);
        Assert.Equal(!win && title != "", ui.failPanel.activeSelf);
        // The title is compared only while the panel is up. With a null title and no win, the
        // panel must be up and its text must be null, as in End(21, null).
        if (ui.failPanel.activeSelf)
        {
            Assert.Equal(title, ui.failTitle.text);
        }
    }

    /// <summary>
    /// Level 13 with XiaoZiEnd moved to x 600, XiaoZi given its XiaoZiMove on XiaoZiEnd and only
    /// then switched on, and Ground and XiaoLan behaviours added. One Host.Frame runs before z is
    /// returned, so every ride test starts from that state.
    /// </summary>
    static XiaoZi Ride()
    {
        L(13);
        Obj("XiaoZiEnd").transform.localPosition = new Vector3(600, 0);
        // As the scene loads: XiaoZi names its XiaoZiMove before its Awake.
        XiaoZi z = Add<XiaoZi>("XiaoZi");
        z.xiaoZiMove = Add<XiaoZiMove>("XiaoZiEnd");
        Obj("XiaoZi").SetActive(true);
        Add<Ground>("Ground");
        Add<XiaoLan>("XiaoLanArea");
        Host.Frame();
        return z;
    }

    /// <summary>
    /// first is 0 or 1: steps[first] runs first and steps[1 - first] second, so 0 taps the giraffe
    /// and then drops 107 on it, while 1 does the reverse. KeLi must stay off after either step
    /// alone and be on after both; 2.1 seconds later Tong2 is on and Tong1 and KeLi are off.
    /// </summary>
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void Giraffe_item_and_tap_in_either_order(int first)
    {
        L(11);
        Giraffe g = Add<Giraffe>("Giraffe");
        Action[] steps = { g.Action, () => Drop(107, "Giraffe") };
        steps[first]();
        Assert.False(On("KeLi"));
        steps[1 - first]();
        Assert.True(On("KeLi"));
        Host.Run(2.1f);
        Assert.True(On("Tong2") && !On("Tong1") && !On("KeLi"));
    }

    [Fact]
    public void Grass_hides_TongLuo_and_third_dig_fails()
    {
        L(12);
        Grass g = Add<Grass>("Grass");
        Host.Frame();
        // hiddenHole is private, so it is read by reflection after one frame; renaming the field
        // breaks this test only when it runs.
        int n = (int)typeof(Grass).GetField("hiddenHole", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g);
        // Moving Hole n to x 5 lets the later check see TongLuo placed at that hole's position.
        Obj("Hole" + n).transform.position = new Vector3(5, 0);
        // n % 4 + 1, (n + 1) % 4 + 1 and (n + 2) % 4 + 1 are the three other holes in turn,
        // wrapping past 4: for n = 2 they are 3, 4 and 1. So the digs go wrong, hidden, wrong,
        // wrong; after the last one that hole's grass stays on and the level fails with 爱护花草.
        g.Action(n % 4 + 1);
        Assert.False(On("TongLuo"));
        g.Action(n);
        Assert.True(On("TongLuo") && On("Hole" + n) && !On("Grass" + n));
        Assert.Equal(5f, Obj("TongLuo").transform.position.x);
        g.Action((n + 1) % 4 + 1);
        g.Action((n + 2) % 4 + 1);
        Assert.True(On("Grass" + ((n + 2) % 4 + 1)));
        End(2.1f, "爱护花草");
    }

    /// <summary>
    /// id 0 drops nothing and lets the ride run; 149 goes onto Ground and any other id onto XiaoZi.
    /// Each case has its own run time (20.4, 18 and 21 seconds) before the 误会 fail must show with
    /// the given angry object on; 152 ends with XiaoZiCapClothesAngry instead of XiaoZiAngry.
    /// </summary>
    [Theory]
    [InlineData(0, 20.4f, "XiaoZiAngry")]
    [InlineData(149, 18, "XiaoZiAngry")]
    [InlineData(152, 21, "XiaoZiCapClothesAngry")]
    public void Ride_ends_in_misunderstanding(int id, float t, string angry)
    {
        Ride();
        if (id > 0)
        {
            Drop(id, id == 149 ? "Ground" : "XiaoZi");
        }
        End(t, "误会");
        Assert.True(On(angry));
    }

    /// <summary>
    /// With ShouHuo on and ui.scene.player set to XiaoHuangBei, dropping 149 on Ground must fail
    /// with a null title within 21 seconds, with XiaoHuangBei and XiangJiaoPi off and ShouHuoAngry
    /// on.
    /// </summary>
    [Fact]
    public void Banana_under_ShouHuo_stops_ride_and_fails()
    {
        Ride();
        Obj("ShouHuo").SetActive(true);
        ui.scene.player = Obj("XiaoHuangBei");
        Drop(149, "Ground");
        End(21, null);
        Assert.True(!On("XiaoHuangBei") && On("ShouHuoAngry") && !On("XiangJiaoPi"));
    }

    /// <summary>
    /// Step 0 presses only the right button, and step 1 first drops 152 on XiaoLanArea. Step 2 also
    /// drops 152 on XiaoZi and 149 on Ground, after which XiaoZiCapClothesDown must be on within 2
    /// seconds. midJump adds a drop of 149 so that XiaoZiJump is on when the button is pressed.
    /// End(4, title, step &gt; 1) makes step 2 a win and the others fails with title. 20 more
    /// seconds then check that XiaoZi2 stays off and that XiaoZiAngry is on only for step 1.
    /// </summary>
    [Theory]
    [InlineData(0, "逃避")]
    [InlineData(1, "误会")]
    [InlineData(2, null)]
    [InlineData(0, "逃避", true)]
    [InlineData(1, "误会", true)]
    public void Right_button_picks_ending(int step, string title, bool midJump = false)
    {
        Ride();
        if (step > 0)
        {
            Drop(152, "XiaoLanArea");
        }
        if (step > 1)
        {
            Drop(152, "XiaoZi");
            Drop(149, "Ground");
            Host.Run(2);
            Assert.True(On("XiaoZiCapClothesDown"));
        }
        if (midJump)
        {
            Drop(149, "Ground");
            Host.Run(1.8f);
            Assert.True(On("XiaoZiJump"));
        }
        ui.rightBtn.GetComponent<Button>().onClick.Invoke();
        End(4, title, step > 1);
        Host.Run(20);
        Assert.False(On("XiaoZi2"));
        Assert.Equal(step == 1, On("XiaoZiAngry"));
    }

    /// <summary>
    /// id 0 calls ActionControl instead of dropping an item. 110 and that call win, and 128 fails
    /// with 二次元型男, all within 7.5 seconds. After a second ActionControl, FengShanOpen must be on
    /// exactly in the id 0 case.
    /// </summary>
    [Theory]
    [InlineData(110, null, true)]
    [InlineData(128, "二次元型男", false)]
    [InlineData(0, null, true)]
    public void XiaoZi_items_and_fan(int id, string title, bool win)
    {
        XiaoZi z = Ride();
        if (id > 0)
        {
            Drop(id, "XiaoZi");
        }
        else
        {
            z.ActionControl();
        }
        End(7.5f, title, win);
        z.ActionControl();
        Assert.Equal(id == 0, On("FengShanOpen"));
    }

    /// <summary>
    /// 129 always goes to XiaoZi and 118 to XiaoHuang. Either item alone must not end the level
    /// within 2.1 seconds, the game must still run and the first target must be off; the other item
    /// then wins.
    /// </summary>
    [Theory]
    [InlineData(129, "XiaoZi", 118, "XiaoHuang")]
    [InlineData(118, "XiaoHuang", 129, "XiaoZi")]
    public void XiaoZi_129_and_XiaoHuang_Cos_in_either_order(int a, string first, int b, string second)
    {
        Ride();
        Add<XiaoHuang>("XiaoHuang");
        Drop(a, first);
        End(2.1f, "");
        Assert.True(ui.isGameStart && !On(first));
        Drop(b, second);
        End(2.1f, null, true);
    }

    // Level 13: the plain ride's 误会 comes after 独处; the stage: two lifts end in 你的人鱼 twice.
    [Theory]
    [InlineData(13)]
    [InlineData(15)]
    public void A_level_ends_once_and_a_win_counts_once(int level)
    {
        if (level == 13)
        {
            Ride();
            Drop(110, "XiaoZi");
        }
        else
        {
            L(15, "XiaoLanYuWei");
            LanGan l = Add<LanGan>("LanGan");
            l.Action();
            l.Action();
        }
        End(21, null, true);
        // The exact value 4 after 21 seconds is what this test uses to see that the win was
        // counted once.
        Assert.Equal(4, Singleton<GameManager>.Instance.currenMaxLevel);
    }

    /// <summary>
    /// on sets which extras start on, and tap decides whether ZhuZi is tapped first; XiaoLan2 must
    /// be on only after a tap with no extras. LanGan and RedBu then both act. No tap and no extras
    /// fails with a null title, a tap gives 演出事故, a tap with XiaoFenYuWei gives 万众瞩目, and
    /// XiaoLanYuWei wins; RedBu ends off in every case.
    /// </summary>
    [Theory]
    [InlineData("", false, null, false)]
    [InlineData("", true, "演出事故", false)]
    [InlineData("XiaoFenYuWei", true, "万众瞩目", false)]
    [InlineData("XiaoLanYuWei", false, null, true)]
    public void Stage_lift_picks_ending(string on, bool tap, string title, bool win)
    {
        L(15, on);
        ZhuZi z = Add<ZhuZi>("ZhuZi");
        if (tap)
        {
            z.Action();
        }
        Assert.Equal(tap && on == "", On("XiaoLan2"));
        Add<LanGan>("LanGan").Action();
        Add<RedBu>("RedBu").Action();
        End(3.1f, title, win);
        Assert.False(On("RedBu"));
    }

    /// <summary>
    /// Dropping 146 on Zui must, within 0.6 seconds, turn Mouth on and leave NaiLao off. Without a
    /// tap the 伤心过度 fail must show by 21 seconds, and tapping Mouth first gives 意外 instead. A tap
    /// after the ending must leave PhoneHei on and Ufo off only in the untapped case.
    /// </summary>
    [Theory]
    [InlineData(false, "伤心过度")]
    [InlineData(true, "意外")]
    public void Phone_times_out_unless_Mouth_ends_first(bool tap, string title)
    {
        L(16);
        Mouth m = Add<Mouth>("Zui");
        Add<Phone>("Desk");
        Drop(146, "Zui");
        Host.Run(0.6f);
        Assert.True(On("Mouth") && !On("NaiLao"));
        if (tap)
        {
            m.Action();
        }
        End(21, title);
        m.Action();
        Assert.Equal(!tap, On("PhoneHei") && !On("Ufo"));
    }

    /// <summary>
    /// Loads level n (14 unless given) with the on names switched on, adds XiaoHuang and XiaoLan
    /// behaviours, and returns the WeatherChange on Cloud whose Action the tests call.
    /// </summary>
    static WeatherChange Rain(string on, int n = 14)
    {
        L(n, on);
        Add<XiaoHuang>("XiaoHuang");
        Add<XiaoLan>("XiaoLanArea");
        return Add<WeatherChange>("Cloud");
    }

    /// <summary>
    /// PengClose with San, PengClose with umbrella 119 dropped on XiaoHuang first, or San alone all
    /// end in 猝不及防 within 6.2 seconds; WuDingCat alone fails with a null title. The 119 drop by
    /// itself must not end the level and must turn XiaoHuangSan on.
    /// </summary>
    [Theory]
    [InlineData("PengClose San", 0, "猝不及防")]
    [InlineData("PengClose", 119, "猝不及防")]
    [InlineData("San", 0, "猝不及防")]
    [InlineData("WuDingCat", 0, null)]
    public void Rain_picks_ending(string on, int id, string title)
    {
        WeatherChange w = Rain(on);
        if (id > 0)
        {
            Drop(id, "XiaoHuang");
            Assert.True(ui.isGameStart && On("XiaoHuangSan"));
        }
        w.Action();
        End(6.2f, title);
    }

    /// <summary>
    /// Box starts untappable. Within 4.6 seconds of the plane's action, San2 must be on, San off
    /// and Box tappable again; the rain then gives 两颗心 within 1.1 seconds.
    /// </summary>
    [Fact]
    public void Plane_drops_umbrella_so_rain_under_shed_gives_two_hearts()
    {
        WeatherChange w = Rain("PengClose San");
        Obj("Box").GetComponent<Image>().raycastTarget = false;
        Add<Plane>("Plane").Action();
        Host.Run(4.6f);
        Assert.True(On("San2") && !On("San") && Obj("Box").GetComponent<Image>().raycastTarget);
        w.Action();
        End(1.1f, "两颗心");
    }

    /// <summary>
    /// first 0 starts with the rain and 1 with item 163 on PaiZi. After the first step and 1.1
    /// seconds no ending may show and the game runs on; the second step must then win within 4
    /// seconds with DoorOpen on.
    /// </summary>
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void PaiZi_cat_and_plain_rain_in_either_order_reach_cat_cafe(int first)
    {
        WeatherChange w = Rain("");
        Add<PaiZi>("PaiZi");
        Action[] steps = { w.Action, () => Drop(163, "PaiZi") };
        steps[first]();
        End(1.1f, "");
        Assert.True(ui.isGameStart);
        steps[1 - first]();
        End(4, null, true);
        Assert.True(On("DoorOpen"));
    }

    /// <summary>
    /// Runs with PengOpen on, in level 14 or 13. Give returns the object for item id, and Host.Drop
    /// drops it on the target. In level 14, 119 on XiaoHuang gives 两颗心 and 163 on either target
    /// fails with a null title, all within 0.1 seconds; in level 13 nothing ends.
    /// </summary>
    [Theory]
    [InlineData(14, "XiaoHuang", 119, "两颗心")]
    [InlineData(14, "XiaoHuang", 163, null)]
    [InlineData(14, "XiaoLanArea", 163, null)]
    [InlineData(13, "XiaoHuang", 119, "")]
    [InlineData(13, "XiaoHuang", 163, "")]
    [InlineData(13, "XiaoLanArea", 163, "")]
    public void Cat_and_umbrella_act_only_in_level_14(int n, string who, int id, string title)
    {
        Rain("PengOpen", n);
        GameObject item = Give(id);
        Host.Drop(item, Obj(who));
        End(0.1f, title);
        // The item must stay on only in level 13, so only level 14 uses it up.
        Assert.Equal(n != 14, item.activeSelf);
    }

    /// <summary>
    /// With DiaoHuanBad1 and DiaoHuanBad2 on, StopBtn's action fails with 出丑; with only
    /// DiaoHuanBad2 on it wins; with neither it fails with 相安无事, each within 2.5 seconds.
    /// </summary>
    [Theory]
    [InlineData("DiaoHuanBad1 DiaoHuanBad2", "出丑", false)]
    [InlineData("DiaoHuanBad2", null, true)]
    [InlineData("", "相安无事", false)]
    public void StopButton_shove_picks_ending(string on, string title, bool win)
    {
        L(17, on);
        Add<StopButton>("StopBtn").Action();
        End(2.5f, title, win);
    }

    /// <summary>
    /// dou first drops 137 on XiaoLanArea, which must turn XiaoLanDou and Cat5 on and Cat off. 109
    /// on XiaoFen fails with 团宠; 136 fails with 调皮捣蛋 without that step and wins after it.
    /// </summary>
    [Theory]
    [InlineData(109, false, "团宠", false)]
    [InlineData(136, false, "调皮捣蛋", false)]
    [InlineData(136, true, null, true)]
    public void XiaoFen_items(int id, bool dou, string title, bool win)
    {
        L(18);
        if (dou)
        {
            Add<XiaoLan>("XiaoLanArea");
            Drop(137, "XiaoLanArea");
            Assert.True(On("XiaoLanDou") && On("Cat5") && !On("Cat"));
        }
        Add<XiaoFen>("XiaoFen");
        Drop(id, "XiaoFen");
        End(5, title, win);
    }

    /// <summary>
    /// id 0 taps XiaoHei; any other id is dropped on it. The tap fails with 意气用事, 139 and 140 fail
    /// with 威力过低, 138 fails with 激怒, and 142 wins, each within 2.6 seconds.
    /// </summary>
    [Theory]
    [InlineData(0, "意气用事", false)]
    [InlineData(139, "威力过低", false)]
    [InlineData(140, "威力过低", false)]
    [InlineData(142, null, true)]
    [InlineData(138, "激怒", false)]
    public void XiaoHei_tap_and_items(int id, string title, bool win)
    {
        L(19);
        XiaoHei h = Add<XiaoHei>("XiaoHei");
        if (id > 0)
        {
            Drop(id, "XiaoHei");
        }
        else
        {
            h.Action();
        }
        End(2.6f, title, win);
    }

    /// <summary>
    /// on names extra objects switched on before item id is dropped on XiaoHuang, and the same item
    /// can end differently by them. 108 wins with Light2 and fails with 不懂医术 without it. 122 wins
    /// with Close, fails with 突如其来 with Open, and ends nothing within 4 seconds with neither.
    /// </summary>
    [Theory]
    [InlineData(106, "", "觅食", false)]
    [InlineData(108, "Light2", null, true)]
    [InlineData(108, "", "不懂医术", false)]
    [InlineData(115, "", "不能承受之重", false)]
    [InlineData(116, "", "西装革履", false)]
    [InlineData(121, "", "不解风情", false)]
    [InlineData(122, "Close", null, true)]
    [InlineData(122, "Open", "突如其来", false)]
    [InlineData(122, "", "", false)]
    [InlineData(123, "", "空盒", false)]
    [InlineData(124, "", "分手预警", false)]
    [InlineData(131, "", null, true)]
    public void XiaoHuang_items(int id, string on, string title, bool win)
    {
        L(20, on);
        Add<XiaoHuang>("XiaoHuang");
        Drop(id, "XiaoHuang");
        End(4, title, win);
    }

    /// <summary>
    /// 155 fails with 二次元 when YaoLanMo or YaoLing is on and ends nothing within 5 seconds
    /// otherwise; 153 wins with WaWa2 on and fails with 误伤 without it.
    /// </summary>
    [Theory]
    [InlineData(111, "", "变猫术", false)]
    [InlineData(155, "YaoLanMo", "二次元", false)]
    [InlineData(155, "YaoLing", "二次元", false)]
    [InlineData(155, "", "", false)]
    [InlineData(113, "YaoLanMo", "二次元", false)]
    [InlineData(114, "", null, true)]
    [InlineData(136, "", "糟糕的约会", false)]
    [InlineData(140, "", "激怒", false)]
    [InlineData(153, "WaWa2", null, true)]
    [InlineData(153, "", "误伤", false)]
    public void XiaoLan_items(int id, string on, string title, bool win)
    {
        L(21, on);
        Add<XiaoLan>("XiaoLanArea");
        Drop(id, "XiaoLanArea");
        End(5, title, win);
    }

    [Theory]
    [InlineData(150, "XiaoLanCap")]
    [InlineData(151, "XiaoLanClothes")]
    public void XiaoLan_cap_and_clothes_in_either_order(int first, string worn)
    {
        L(21);
        Add<XiaoLan>("XiaoLanArea");
        Drop(first, "XiaoLanArea");
        Assert.True(On(worn) && !On("XiaoLan"));
        // 301 - first is the other item of the pair: 150 gives 151 and 151 gives 150. So both
        // orders must end with XiaoLanClothesCap on and the single worn item off.
        Drop(301 - first, "XiaoLanArea");
        Assert.True(On("XiaoLanClothesCap") && !On(worn));
    }

    [Fact]
    public void XiaoLan_148_puts_her_in_the_pack()
    {
        L(21);
        Add<XiaoLan>("XiaoLanArea");
        // The Prop with id 9 sits on the XiaoLan object itself; after 148, the item pack must hold
        // an active prop with that id.
        Add<Prop>("XiaoLan").id = 9;
        Drop(148, "XiaoLanArea");
        Assert.Contains(Singleton<ItemPack>.Instance.props, p => p.id == 9 && p.gameObject.activeSelf);
    }
}
