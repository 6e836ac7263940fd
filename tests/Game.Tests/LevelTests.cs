/*
 * Drives the earlier levels, plus a few level 13 and 15 cases of the same behaviours, on the stub
 * host. Each test builds a level with Level from a name list and adds behaviours to named objects.
 * It then taps them, drops items by id or presses claw-machine buttons, advances time with
 * Host.Run, and checks active objects, the item pack and the ending. The constructor resets the
 * host before each test. End reads the ending from the UIGameManager singleton, where "" means
 * still playing and a leading + means a win. Panel and Claw build the two level 6 set-ups.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class LevelTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so Host.Reset runs before every test.
    /// </summary>
    public LevelTests()
    {
        Host.Reset();
    }

    /// <summary>
    /// Name lists for Level. D serves the level 1 doors, and level 2 reuses it; C serves the level
    /// 6 claw machine and password panel; F serves the kite and ladder tests of levels 10 and 13.
    /// </summary>
    const string D = "Door BoyDoorClose GirlDoorClose XiaoLan XiaoHuang Boy WaiXing | XiaoLanOpen DoorOpen XiaoLan2 XiaoHuangBack BoyDaLao BoyDoorOpen DaLao XiaoLanBei Girl WaiXingDoorOpen XiaoLanBei2 UFO UFOLight XiaoLanBeiJing GirlDoorOpen XiaoLanBei3 XiaoHuangRun XiaoFen XiaoFenEnd1 XiaoFenEnd2 XiaoHuangReng XiaoLanAngry";
    const string C = "MiMaPanel WaWaJi Coin JiaZi JiaZiStart JiaZiEnd XiaoHuang XiaoLan RedBtn One BaoXianDoor WaWaArea Zero1 LeftPeople NanWaWaEnd | LeftKuang NotBtn NanWaWa NanWaWa2 NvWaWa NvWaWa2 Two Zero Yan Boom";
    const string F = "Kite TiZi XiaoHuang XiaoLan FengZheng | XiaoHuangFang XiaoLanPu FengZhengBad XiaoHuangHei FuTiTree XiaoHuangFu XiaoLanZhai XiaoHuangXiu XiaoLanTake";

    static UIGameManager UI => Singleton<UIGameManager>.Instance;

    /// <summary>
    /// Counts only active props, so an inactive prop with the id gives false.
    /// </summary>
    static bool Has(int id) => Singleton<ItemPack>.Instance.props.Any(p => p.gameObject.activeSelf && p.id == id);

    // "" still playing, "+name" a success, else the fail title.
    static void End(string t)
    {
        // Through t?., null counts as no win, so End(null) expects a stopped game and the fail
        // panel with a null title text. For "+似曾相识", won is true and the success object must show.
        bool won = t?.StartsWith('+') == true;
        // Any ending, won or failed, must stop the game; only "" expects it still running.
        Assert.Equal(t == "", UI.isGameStart);
        Assert.Equal(won, UI.success.gameObject.activeSelf);
        Assert.Equal(t != "" && !won, UI.failPanel.activeSelf);
        if (won)
        {
            // t[1..] drops the +. The achievement sprite must carry that name if achievements
            // lists it, and otherwise there must be no sprite name: "+秘密" expects the sprite name
            // 秘密 only when 秘密 is listed.
            Assert.Equal(achievements.Contains(t[1..]) ? t[1..] : null, UI.success.achievementImage.sprite?.name);
        }
        else if (t != "")
        {
            Assert.Equal(t, UI.failTitle.text);
        }
    }

    /// <summary>
    /// Tapping FFF must, within 0.1 seconds, turn FFFFire on and show the FFF fail.
    /// </summary>
    [Fact]
    public void FFF_tap_burns_and_fails_with_FFF()
    {
        UIGameManager ui = Level(9, "FFF | FFFFire");
        Add<FFF>("FFF").Action();
        Host.Run(0.1f);
        Assert.True(Obj("FFFFire").activeSelf);
        Assert.Equal("FFF", ui.failTitle.text);
        Assert.True(ui.failPanel.activeSelf);
    }

    [Fact]
    public void Door_card()
    {
        Level(1, D);
        Add<Door>("Door");
        Drop(101, "Door");
        Host.Run(6);
        End("+似曾相识");
    }

    /// <summary>
    /// Item 101 on XiaoHuang does nothing in level 2: the card stays in the pack and the game runs
    /// on. Loading level 1 within the same test then makes the same drop fail with 玩心太重.
    /// </summary>
    [Fact]
    public void XiaoHuang_card_only_in_level1()
    {
        Level(2, D);
        Add<XiaoHuang>("XiaoHuang");
        Drop(101, "XiaoHuang");
        Host.Run(2);
        Assert.True(Has(101));
        End("");
        Level(1, D);
        Add<XiaoHuang>("XiaoHuang");
        Drop(101, "XiaoHuang");
        Host.Run(1.6f);
        End("玩心太重");
    }

    /// <summary>
    /// The test taps the boy door and drops 102 on the girl door, after which Boy must be on.
    /// Dropping 102 on the boy door then turns BoyDaLao on and Boy off, and a second tap on the boy
    /// door fails with 接受不能 within 1.1 seconds.
    /// </summary>
    [Fact]
    public void Door_boy()
    {
        Level(1, D);
        Door boy = Add<Door>("BoyDoorClose");
        Add<Door>("GirlDoorClose");
        boy.ActionBoyDoor();
        Drop(102, "GirlDoorClose");
        Assert.True(Obj("Boy").activeSelf);
        Drop(102, "BoyDoorClose");
        Assert.True(Obj("BoyDaLao").activeSelf && !Obj("Boy").activeSelf);
        boy.ActionBoyDoor();
        Host.Run(1.1f);
        End("接受不能");
    }

    /// <summary>
    /// Without swap, tapping the girl door fails with 宇宙飞船 within 7 seconds; dropping 103 on the
    /// door first turns the same tap into the 秘密 win.
    /// </summary>
    [Theory]
    [InlineData(false, "宇宙飞船")]
    [InlineData(true, "+秘密")]
    public void Door_girl(bool swap, string t)
    {
        Level(1, D);
        Door girl = Add<Door>("GirlDoorClose");
        if (swap)
        {
            Drop(103, "GirlDoorClose");
        }
        girl.ActionGirlDoor();
        Host.Run(7);
        End(t);
    }

    /// <summary>
    /// on picks which of XiaoHuang and XiaoZi are listed first. The apple sits at y 500 and Za at y
    /// 250, both with 50-radius colliders. x 0 puts Za straight below the apple; x 300 puts it 300
    /// to the side, more than the two radii together, and gives 估算错误. XiaoZiShuang2 must be on only
    /// when both XiaoHuang and XiaoZi are listed.
    /// </summary>
    [Theory]
    [InlineData("XiaoHuang XiaoZi", "失误", 0)]
    [InlineData("XiaoHuang", "失误", 0)]
    [InlineData("XiaoZi", "+漆黑的夜", 0)]
    [InlineData("XiaoZi", "估算错误", 300)]
    public void Apple_falls(string on, string t, int x)
    {
        Level(2, on + " Apple AppleEnd Za XiaoLan ShuCongOff | XiaoHuang XiaoZi XiaoFenZa XiaoZiShuang2 XiaoHuangShuang2 ShuCongOn XiaoHuangShuang XiaoLanAngry XiaoZiShuang XiaoLanXiu");
        Apple a = Add<Apple>("Apple");
        a.transform.position = new Vector3(0, 500);
        CircleCollider2D c = a.gameObject.AddComponent<CircleCollider2D>();
        c.radius = 50;
        c.enabled = false;
        Add<XiaoFenZa>("Za").gameObject.AddComponent<CircleCollider2D>().radius = 50;
        Obj("Za").transform.position = new Vector3(x, 250);
        a.Action();
        a.Action();
        Host.Run(1);
        // After two taps and one second, the apple's collider must still be disabled.
        Assert.False(c.enabled);
        a.Action();
        Host.Run(3);
        End(t);
        Assert.Equal(on == "XiaoHuang XiaoZi", Obj("XiaoZiShuang2").activeSelf);
    }

    [Fact]
    public void Bird_tap()
    {
        Level(3, "Bird XiaoHuang | BirdFly2 XiaoHuangBi BirdZhuo");
        Add<Bird>("Bird").Action();
        Host.Run(1.6f);
        End("啄头");
    }

    /// <summary>
    /// BirdArea's raycastTarget sets whether the bird area takes taps. With it on, bread 106 on
    /// XiaoHuang fails with 觅食; with it off, the drop wins with 买多了?.
    /// </summary>
    [Theory]
    [InlineData(true, "觅食")]
    [InlineData(false, "+买多了?")]
    public void Bird_bread(bool bird, string t)
    {
        Level(3, "Bird BirdArea XiaoHuang XiaoLan | XiaoLanDi BirdFlyBread XiaoLanDi2 XiaoHuangBi XiaoHuangXiu");
        Add<XiaoHuang>("XiaoHuang");
        Obj("BirdArea").GetComponent<Image>().raycastTarget = bird;
        Drop(106, "XiaoHuang");
        Host.Run(3.6f);
        End(t);
    }

    /// <summary>
    /// Each ending is checked after s seconds and again after 21 more, so it must not change once
    /// shown. 121 reaches 时间不足 only by 21 seconds, while 126 gets there within 2.
    /// </summary>
    [Theory]
    [InlineData(121, "时间不足", 21)]
    [InlineData(120, "滑溜溜", 2)]
    [InlineData(126, "时间不足", 2)]
    [InlineData(125, "用力过猛", 4)]
    [InlineData(127, "+完美重合", 0)]
    public void Broad_items(int id, string t, int s)
    {
        Level(4, "Broad XiaoLan XiaoHuang Water Jiang | Water2 XiaoLanQiu XiaoHuangQiu HoleFish Fish2 Bu MuBan XiaoHuangQiao Yan BroadBad XiaoLanYan XiaoHuangYan Fish3 XiaoLan2 XiaoHuang2");
        Add<Broad>("Broad");
        Drop(id, "Broad");
        Host.Run(s);
        End(t);
        Host.Run(21);
        End(t);
    }

    [Theory]
    [InlineData("XiaoLan", "别摸我")]
    [InlineData("XiaoLanCat", "+猫咪猫咪")]
    public void Cat_tap(string on, string t)
    {
        Level(4, on + " Cat | XiaoLan XiaoLanCat XiaoLanSit XiaoLanSitCry Cat2 XiaoLanCatSit");
        Add<Cat>("Cat").ActionS4();
        Host.Run(1.1f);
        End(t);
    }

    /// <summary>
    /// In level 4 the ActionS4 and ActionS15 taps fail with 坏姐姐. In level 15, ActionS15 alone fails
    /// with a null title. Dropping 159 on an NPC carrying the Prop with id 160 switches the NPC
    /// off, puts 160 in the pack and removes 159.
    /// </summary>
    [Fact]
    public void NPC_taps_and_159()
    {
        const string n = "NPC | NpcCatCry NpcCry";
        Level(4, n);
        NPC npc = Add<NPC>("NPC");
        npc.ActionS4();
        npc.ActionS15();
        End("坏姐姐");
        Level(15, n);
        Add<NPC>("NPC").ActionS15();
        End(null);
        Level(15, n);
        Add<NPC>("NPC");
        Add<Prop>("NPC").id = 160;
        Drop(159, "NPC");
        Assert.False(Obj("NPC").activeSelf);
        Assert.True(Has(160) && !Has(159));
    }

    /// <summary>
    /// Builds the level 6 password panel: ten sprites named "0" to "9" stand for the digits, two
    /// fresh rows of four digit Images are set, the password is "3071" and WaWaArea is made
    /// untappable. One frame runs before the panel is returned.
    /// </summary>
    static MiMaPanel Panel()
    {
        Level(6, C);
        MiMaPanel m = Add<MiMaPanel>("MiMaPanel");
        m.sprites = Enumerable.Range(0, 10).Select(i => new Sprite { name = "" + i }).ToArray();
        m.allmima = Digits();
        m.littleAlMiMa = Digits();
        m.rightPassword = "3071";
        Obj("WaWaArea").GetComponent<Image>().raycastTarget = false;
        Host.Frame();
        return m;
    }

    static List<Image> Digits() => Enumerable.Range(0, 4).Select(i => new GameObject().AddComponent<Image>()).ToList();

    /// <summary>
    /// A 1 followed by ClearNum empties the entry, so only 3, 0, 7, 1 count, and the fifth digit 5
    /// must be ignored, leaving "1" in the last slot. The right code closes BaoXianDoor and the
    /// panel, makes WaWaArea tappable and keeps the game running. A fresh panel checked with no
    /// digits fails with 密码错误.
    /// </summary>
    [Fact]
    public void Claw_password()
    {
        MiMaPanel m = Panel();
        m.ActionNum(1);
        m.ClearNum();
        foreach (int d in new[] { 3, 0, 7, 1, 5 })
        {
            m.ActionNum(d);
        }
        Assert.Equal("1", m.littleAlMiMa[3].sprite.name);
        m.Result();
        Assert.False(Obj("BaoXianDoor").activeSelf || Obj("MiMaPanel").activeSelf);
        Assert.True(Obj("WaWaArea").GetComponent<Image>().raycastTarget);
        End("");
        Panel().Result();
        End("密码错误");
    }

    /// <summary>
    /// Level 6 with JiaZiEnd moved to x 700 and the WaWaJi behaviour added, after one frame.
    /// </summary>
    static WaWaJi Claw()
    {
        Level(6, C);
        Obj("JiaZiEnd").transform.position = new Vector3(700, 0);
        WaWaJi w = Add<WaWaJi>("WaWaJi");
        Host.Frame();
        return w;
    }

    /// <summary>
    /// Coin 112 must turn Two on and One off. The first pass goes right, left and down, and ends
    /// with NanWaWa2 and One on; the second goes right and down. With basket shown first, this
    /// already wins 娃娃. Without it nothing has ended, and a further Down and ShowLeftKuang bring
    /// the win.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Claw_two_dolls(bool basket)
    {
        WaWaJi w = Claw();
        Add<Coin>("Coin");
        Drop(112, "Coin");
        Assert.True(Obj("Two").activeSelf && !Obj("One").activeSelf);
        if (basket)
        {
            w.ShowLeftKuang();
        }
        w.RightBtn();
        Host.Run(8);
        w.LeftBtn();
        Host.Run(1.5f);
        w.Down();
        Host.Run(11);
        Assert.True(Obj("NanWaWa2").activeSelf && Obj("One").activeSelf);
        w.RightBtn();
        Host.Run(8);
        w.Down();
        Host.Run(14);
        if (!basket)
        {
            End("");
            w.Down();
            w.ShowLeftKuang();
        }
        End("+娃娃");
    }

    /// <summary>
    /// Going down straight away, or after 8 seconds to the right, fails with 机器故障; NvWaWa2 must be
    /// on only in the second case.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Claw_fails(bool girl)
    {
        WaWaJi w = Claw();
        if (girl)
        {
            w.RightBtn();
            Host.Run(8);
        }
        w.Down();
        Host.Run(16);
        Assert.Equal(girl, Obj("NvWaWa2").activeSelf);
        End("机器故障");
    }

    /// <summary>
    /// With Dragon and BaoQi on, tapping DragonBtn fails with 段位差距; with Dragon alone it fails with
    /// 实力悬殊; with DragonCheng it wins 弱点攻击, each within 7 seconds.
    /// </summary>
    [Theory]
    [InlineData("Dragon BaoQi", "段位差距")]
    [InlineData("Dragon", "实力悬殊")]
    [InlineData("DragonCheng", "+弱点攻击")]
    public void Dragon_tap(string on, string t)
    {
        Level(7, on + " DragonBtn XiaoHuang XiaoLan | Dragon BaoQi DragonCheng XiaoHuangHui DragonA Attack XiaoHuangDao XiaoLanGanGa DragonChengYun XiaoLanXiu JianGuang CG");
        Add<Dragon>("DragonBtn").Action();
        Host.Run(7);
        End(t);
    }

    /// <summary>
    /// 109 on DuoLa and, half a second later, an optional 130. Without 130 the level fails with
    /// 错失良机; with it DuoLaTake2 is on and the game runs on.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void DuoLa_items(bool take)
    {
        Level(8, "DuoLa | MouthDuo DuoLa2 DuoLa3 DuoLaFly DuoLaTake1 DuoLaTake2");
        Add<DuoLa>("DuoLa");
        Drop(109, "DuoLa");
        Host.Run(0.5f);
        if (take)
        {
            Drop(130, "DuoLa");
        }
        Host.Run(3);
        Assert.Equal(take, Obj("DuoLaTake2").activeSelf);
        End(take ? "" : "错失良机");
    }

    [Fact]
    public void TreeHole_tap()
    {
        Level(9, "TreeHole XiaoHuang | Snake XiaoHuangDao");
        Add<TreeHole>("TreeHole").Action();
        Host.Run(0.6f);
        End("嘶嘶嘶");
    }

    /// <summary>
    /// The Prop with id 105 sits on GongRen. Dropping 134 puts 105 in the pack, uses up 134, turns
    /// GongRenGun on and FuTi off. A tap then fails with 恶作剧, and a later 134 drop must leave that
    /// item in the pack.
    /// </summary>
    [Fact]
    public void GongRen_gun_then_tap()
    {
        Level(9, "GongRen FuTi | GongRenFire GongRenGun");
        GongRen g = Add<GongRen>("GongRen");
        Add<Prop>("GongRen").id = 105;
        Drop(134, "GongRen");
        Assert.True(Has(105) && !Has(134) && Obj("GongRenGun").activeSelf && !Obj("FuTi").activeSelf);
        g.Action();
        End("恶作剧");
        Drop(134, "GongRen");
        Assert.True(Has(134));
    }

    /// <summary>
    /// In level 10, 104 on Kite wins 自由飞翔 and 132 on TiZi wins 小风筝. 105 on Kite fails with 用力过猛 in
    /// level 13 and does nothing in level 10, where the item stays held; Has(id) must be true
    /// exactly when nothing ended.
    /// </summary>
    [Theory]
    [InlineData(10, 104, "Kite", "+自由飞翔")]
    [InlineData(13, 105, "Kite", "用力过猛")]
    [InlineData(10, 105, "Kite", "")]
    [InlineData(10, 132, "TiZi", "+小风筝")]
    public void FengZheng_and_TiZi(int n, int id, string on, string t)
    {
        Level(n, F);
        Add<FengZheng>("Kite");
        Add<TiZi>("TiZi");
        Drop(id, on);
        Host.Run(2.5f);
        Assert.Equal(t == "", Has(id));
        End(t);
    }
}
