using static TestWorld;
using System.Linq;
using UnityEngine;
using Xunit;

// The upgrade panel and its buttons, sell and evolve, the enemy panel and tip box, the
// battle abilities, the exchange, power, and the camera - in the host's battle scene.
public class PanelTests
{
    static UI_SHENGJI Open(TaData ta)
    {
        Tap(ta.transform.position.x, ta.transform.position.z);
        return GameData.gamedata.gamectrl.UI_SHENGJI;
    }

    [Fact]
    public void Tapping_a_tower_shows_its_stats_and_points_are_spent_one_or_all_at_once()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        ta.SJD_Now = 3;
        UI_SHENGJI s = Open(ta);
        Assert.True(s.gameObject.activeSelf);
        Assert.Same(ta, s.tadata);
        Assert.Equal("机枪塔", s.Text_name.text);
        // 20, and 10% from the 强化攻击I the gun carries.
        Assert.Equal("22 ", s.Text_gongji.text);
        Assert.Equal("30 ", s.Text_fanwei.text);
        Assert.Equal("点数(3) - - - - - - - - -", s.Text_chanshu.text);
        Assert.Equal("50", s.Text_mai_money.text);
        Assert.Equal("重机枪塔", s.button_fencha_shengji[0].Text_name.text);
        Assert.Equal("220", s.button_fencha_shengji[1].Text_money.text);
        Assert.False(s.button_fencha_shengji[2].gameObject.activeSelf);

        // One point; the breakdown shows the values from before the click.
        TestWorld.Click("button_j_fanwei");
        Assert.Equal(1, ta.ZUEIHOU_fanwei);
        Assert.Equal(2, ta.SJD_Now);
        Assert.True(s.zhuxi.gameObject.activeSelf);
        Assert.Equal("30=\n基础范围30*点数0%+(技能)", s.zhuxi.text.text);
        Assert.Equal("1\n范+", s.text_j_fanwei.text);

        // The one-click button turns on the mode that spends every point left on that stat.
        TestWorld.Click("yijian_jiadian");
        Assert.Equal(1, PlayerPrefs.GetInt("IS_Jiadian"));
        Assert.Equal("0\n攻++", s.text_j_gong.text);
        TestWorld.Click("button_j_gong");
        Assert.Equal(2, ta.ZUEIHOU_gongji);
        Assert.Equal(0, ta.SJD_Now);
        Assert.Equal("2\n攻++", s.text_j_gong.text);
        Assert.False(s.button_j_gong.interactable);
        s.click_jiadian(2);
        Assert.Equal(0, ta.ZUEIHOU_sudu);
        // A second press (usable with a new point) turns it off again.
        ta.SJD_Now = 1;
        EngineHost.Frame();
        TestWorld.Click("yijian_jiadian");
        Assert.False(gd.IS_Jiadian);
        Assert.Equal(0, PlayerPrefs.GetInt("IS_Jiadian"));
        Assert.Equal("2\n攻+", s.text_j_gong.text);

        // A tap on empty ground closes the panel and its tooltip.
        Tap(50, 30);
        Assert.False(s.gameObject.activeSelf);
        Assert.False(s.zhuxi.gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_targeting_label_cycles_through_the_four_modes()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        UI_SHENGJI s = Open(ta);
        Assert.Equal("默认锁定", s.suoding.text);
        string[] labels = { "锁定老板", "随机锁定", "乱射", "默认锁定" };
        for (int i = 0; i < 4; i++)
        {
            TestWorld.Click("suoding");
            Assert.Equal((i + 1) % 4, ta.suoding);
            Assert.Equal(labels[i], s.suoding.text);
        }
    }

    [Fact]
    public void Selling_needs_a_second_press_and_pays_back_half_the_price()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        Assert.Equal(150, gd.money);
        Assert.Equal(1, gd.ta_renkou_now);
        Assert.Equal(100, ta.maichu_money);
        UI_SHENGJI s = Open(ta);

        TestWorld.Click("chushou");
        Assert.True(s.button_chushou.is_button);
        Assert.Equal(Color.red, s.button_chushou.img.color);
        Assert.True(ta != null);
        Assert.Equal(150, gd.money);

        TestWorld.Click("chushou");
        Assert.Equal(200, gd.money);
        Assert.Equal("铜币 200", gd.ui_top.text_money.text);
        Assert.Equal(0, gd.ta_renkou_now);
        Assert.True(ta == null);
        Assert.True(Plot(0).gameObject.activeSelf);
        Assert.Null(Plot(0).tadata);
        Assert.False(s.gameObject.activeSelf);
        Assert.False(s.button_chushou.is_button);

        // The plot takes a new tower.
        Assert.NotNull(Build(0));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Evolving_compares_first_then_replaces_the_tower_and_keeps_its_progress()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        ta.SJD_Now = 2;
        ta.ZUEIHOU_gongji = 5;
        ta.dengji = 2;
        ta.suoding = 1;
        ta.Shadi = 7;
        UI_SHENGJI s = Open(ta);
        BUTTON_fencha_shengji f0 = s.button_fencha_shengji[0], f1 = s.button_fencha_shengji[1];

        // First press: the mark, the comparison (28 / 22 attack) and the range preview.
        TestWorld.Click("fencha_0");
        Assert.True(f0.is_button);
        Assert.Equal(Color.green, f0.the_image.color);
        Assert.Same(f0.new_tadata, s.db_tadata);
        Assert.Contains("*140%", s.Text_gongji.text);
        Assert.NotNull(s.shengji_fanweikuang_);

        // Marking another choice moves the mark; cancelling clears it all.
        TestWorld.Click("fencha_1");
        Assert.False(f0.is_button);
        Assert.True(f1.is_button);
        s.button_fencha_shengji_quxiao();
        Assert.False(f1.is_button);
        Assert.Equal(f1.button_0, f1.the_image.color);
        Assert.Null(s.db_tadata);
        Assert.Null(s.shengji_fanweikuang_);
        EngineHost.Frame();
        Assert.Equal("23 ", s.Text_gongji.text);

        // Second press without the money: refused.
        TestWorld.Click("fencha_0");
        TestWorld.Click("fencha_0");
        Assert.True(ta != null);
        Assert.Equal(150, gd.money);
        Assert.Equal("铜币不足", gd.ui_top.text_tishi.text);

        gd.money = 500;
        TestWorld.Click("fencha_0");
        TaData nt = Plot(0).tadata;
        Assert.NotSame(ta, nt);
        Assert.True(ta == null);
        Assert.Equal(300, gd.money);
        Assert.Equal(1, gd.ta_renkou_now);
        Assert.Equal(Scene1.TaZhongQiang, nt.moxing);
        Assert.Equal(Scene1.Plots[0], nt.transform.position);
        Assert.Same(Plot(0).gameObject, nt.diji);
        Assert.Equal(new[] { 2, 5, 2, 1, 7 }, new[] { nt.SJD_Now, nt.ZUEIHOU_gongji, nt.dengji, nt.suoding, nt.Shadi });
        Assert.Equal(300, nt.maichu_money);
        // The panel shows the new tower: base 28 with 5 % from points and 10% from the gun's 强化攻击I, which it keeps
        // beside its own skills.
        Assert.Equal("转圈1,土豪1,强化攻击I,乾坤1", string.Join(",", nt.sueiji.Select(j => j.get_jineng)));
        Assert.Same(nt, s.tadata);
        EngineHost.Frame();
        Assert.Equal("重机枪塔", s.Text_name.text);
        Assert.Equal("31 ", s.Text_gongji.text);
        Assert.Equal("150", s.Text_mai_money.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Tapping_a_monster_opens_the_enemy_panel_and_a_marker_the_tip_box()
    {
        GameData gd = TestWorld.Battle();
        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => CHI.Get_CHI.CHI_MapGuaidata.Count > 0));
        GuaiData g = CHI.Get_CHI.CHI_MapGuaidata.Values.First();
        // Between two markers, so the tap meets the monster.
        Assert.True(TestWorld.RunUntil(() => g.transform.position.x > GameObject.Find("LuBiao_00").transform.position.x + 8, 500));
        Tap(g.transform.position.x, g.transform.position.z);
        UI_Diren d = gd.gamectrl.UI_DIREN;
        Assert.True(d.gameObject.activeSelf);
        Assert.Same(g, d.guaidata);
        Assert.Equal(g.chenghao + " " + g.guai_name, d.Text_name.text);
        Assert.Equal(g.Hp_now + " / " + g.Hp_max, d.Text_hp.text);
        Assert.Contains("护甲" + g.Hujia, d.Text_hujia.text);

        // Focus fire; the kill clears it, the panel hides and the marker goes.
        GameObject marker = GameObject.Find("Kuang_Diren(Clone)");
        Assert.True(marker.activeSelf);
        TestWorld.Click("Button_jihuo");
        Assert.Same(g, d.jihuo);
        Assert.True(d.jihuo_tub.activeSelf);
        g.siwang(gd.Ta[Scene1.TaQiang].GetComponent<TaData>());
        EngineHost.Frame();
        Assert.Null(d.jihuo);
        Assert.False(d.jihuo_tub.activeSelf);
        Assert.False(d.gameObject.activeSelf);
        EngineHost.Frame();
        Assert.True(marker == null);

        // The bounty marker shows its research level, the car its text.
        TISHIKUANG t = gd.gamectrl.TISHIKUANG;
        Vector3 bank = GameObject.Find("LuBiao_09").transform.position;
        Tap(bank.x, bank.z);
        Assert.True(t.gameObject.activeSelf);
        Assert.Equal("银行", t.Text_biaoti.text);
        Assert.Equal("等级 1", t.Text_dengji.text);
        // The car's edge (its plot on the roof takes the middle).
        Vector3 car = GameObject.Find("Car").transform.position;
        Tap(car.x + 4, car.z);
        Assert.Equal("插着钥匙的汽车", t.Text_biaoti.text);
        Assert.Equal("", t.Text_dengji.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void An_ability_raises_the_towers_total_until_its_time_runs_out()
    {
        TestWorld.Battle(0, () => TD_static.guwu = 1);
        TaData ta = Build(0);
        UI_SHENGJI s = Open(ta);
        Assert.True(s.guwu_button.gameObject.activeSelf);
        Assert.False(s.jili_button.gameObject.activeSelf);

        // Every battle starts with a 60 s cooldown; the game's speed button (x10) shortens the wait.
        TestWorld.Click("guwu_button");
        Assert.Null(ta.guwu);
        UI_BIANSU.SU = 10;
        EngineHost.Frames(305);
        Assert.True(s.guwu_button.interactable);

        TestWorld.Click("guwu_button");
        Guwu guwu = ta.GetComponent<Guwu>();
        Assert.Same(guwu, ta.guwu);
        Assert.Equal(1.25f, guwu.jiacheng, 4);
        Assert.Equal(27, ta.zong_Gongji);
        Assert.Equal("27 ", s.Text_gongji.text);
        Assert.Equal("16", s.buff_ui[0].text.text);
        Assert.False(s.guwu_button.interactable);

        // 16 s of game time later (80 frames of 0.2 s) it is gone and the total is back.
        int frames = 0;
        Assert.True(TestWorld.RunUntil(() => { frames++; return ta.guwu == null; }, 200));
        Assert.InRange(frames, 79, 82);
        EngineHost.Frame();
        Assert.True(ta.GetComponent<Guwu>() == null);
        Assert.Equal(22, ta.zong_Gongji);
        Assert.False(s.buff_ui[0].buff.activeSelf);
        UI_BIANSU.SU = 1;
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_exchange_needs_the_silver_and_stops_at_the_limit()
    {
        GameData gd = TestWorld.Battle(0, () =>
        {
            TD_static.static_GAMEDATASAVE.keyanbi = 1600;
            TD_static.static_GAMEDATASAVE.zj_yinbi = 1600;
            TD_static.Save_GAMEDATASAVE();
        });
        UI_Top top = gd.ui_top;
        int Stored() => ((GAMEDATASAVE)IOHelper.GetData(TD_static.gameid, typeof(GAMEDATASAVE))).keyanbi;

        // 1000 needed and taken; 250 + 50 per wave paid.
        TestWorld.Click("Button_huantong");
        Assert.Equal(600, Stored());
        Assert.Equal(500, gd.money);
        Assert.Equal("使用（1000）银币兑换（250）铜币.", top.text_tishi.text);
        Assert.Equal("兑换 1/3", top.text_huantong.text);

        // Below 1000: refused.
        TestWorld.Click("Button_huantong");
        Assert.Equal(600, Stored());
        Assert.Equal(500, gd.money);
        Assert.Equal(1, gd.huantong_cishu_now);

        // Enough silver again: two more go through, the limit stops the fourth.
        TD_static.static_GAMEDATASAVE.keyanbi = 5000;
        TD_static.Save_GAMEDATASAVE();
        gd.gamechuguai.now_bo = 2;
        TestWorld.Click("Button_huantong");
        TestWorld.Click("Button_huantong");
        TestWorld.Click("Button_huantong");
        Assert.Equal(3000, Stored());
        Assert.Equal(1200, gd.money);
        Assert.Equal("兑换 3/3", top.text_huantong.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void A_generator_charges_up_to_the_batteries_and_an_electric_tower_spends_it()
    {
        GameData gd = TestWorld.Battle();
        gd.money = 1000;
        // The aura tower carries 发电1 (0.3 a second) and 电池1 (10 of capacity).
        Build(2, 4);
        Assert.Equal(10, gd.Max_DianLiang);
        Assert.Equal(0.3f, gd.Max_CDianLiang, 4);

        // Full after 34 charges, and it stays at the capacity.
        Assert.True(TestWorld.RunUntil(() => gd.Now_DianLiang >= 10, 1800));
        Assert.Equal(10f, gd.Now_DianLiang);
        EngineHost.Frames(200);
        Assert.Equal(10f, gd.Now_DianLiang);
        Assert.Equal("电量 10/10", gd.ui_top.text_dianliang.text);

        // The electric tower from the build panel (电击1) pays 2 for each shot.
        TaData b = Build(0, 5);
        Assert.Equal(TA_FL.电, b.ta_fl);
        Assert.Equal(2, b.dianji_DL);
        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => gd.Now_DianLiang < 10, 3000));
        Assert.Equal(8f, gd.Now_DianLiang, 3);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Touch_drags_pan_and_two_fingers_zoom_within_the_bounds()
    {
        GameData gd = TestWorld.Battle();
        Transform cam = gd.gamectrl.game_camera.transform;
        Assert.Equal(new Vector3(50, 100, 30), cam.position);

        // One finger pans against its movement (the host's drag): 10 * 0.1 * (sensitivity 0.6 + 0.2) = 0.8.
        Program.Drag(10, -5);
        Assert.Equal(49.2f, cam.position.x, 3);
        Assert.Equal(30.4f, cam.position.z, 3);
        Program.Drag(-5000, 5000);
        EngineHost.Frames(2);
        Assert.Equal(new Vector3(110, 100, -20), cam.position);

        // Fingers moving apart (the host's pinch) zoom in down to the lowest height, together out to the highest,
        // where the height flags are up.
        for (int i = 0; i < 30; i++)
            Program.Pinch(10);
        EngineHost.Frames(2);
        Assert.Equal(40f, cam.position.y);
        for (int i = 0; i < 50; i++)
            Program.Pinch(-10);
        EngineHost.Frames(2);
        Assert.Equal(260f, cam.position.y);
        Assert.True(gd.gamectrl.IS_camera_y_230);
        Assert.Empty(EngineHost.Errors);
    }
}
