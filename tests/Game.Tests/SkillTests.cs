using static TestWorld;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Tower skills (JiNeng) in the host's battle - stat, on-hit, aura and active skills, and
// every skill of the enum on a fighting tower.
public class SkillTests
{
    // A skill joins the tower's list as a saved battle or an evolution gives it; NEW applies it.
    static JiNeng Skill(TaData ta, jineng jn)
    {
        JiNeng j = new JiNeng();
        j.set_jineng(jn, ta);
        ta.sueiji.Add(j);
        ta.NEW();
        return j;
    }

    static int Attack(TaData ta)
    {
        ta.z_data();
        return ta.zong_Gongji;
    }

    static GuaiData[] Live()
    {
        return CHI.Get_CHI.CHI_MapGuaidata.Values.ToArray();
    }

    [Fact]
    public void A_stat_skill_raises_the_total_on_NEW_and_is_gone_once_removed()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        // The gun carries 强化攻击I: 10% of its base attack.
        int I = (int)(ta.jichu_gongji2 * 0.1f), III = (int)(ta.jichu_gongji2 * 0.3f);
        Assert.Equal(I, ta.JIACHENG_gongji);
        int gj = Attack(ta) - I;
        // Two stat skills of a kind add up.
        Skill(ta, jineng.强化攻击III);
        Assert.Equal(III + I, ta.JIACHENG_gongji);
        Assert.Equal(gj + III + I, Attack(ta));

        ta.sueiji.Clear();
        ta.NEW();
        Assert.Equal(0, ta.JIACHENG_gongji);
        Assert.Equal(gj, Attack(ta));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Poison_and_ice_reach_the_monsters_the_tower_hits()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.毒I);
        Skill(ta, jineng.寒冰攻击I);
        // 毒I: 5 + 5% of the skill stat per second for 5 s; 寒冰I: 25% slower for 4 s.
        int du = (int)(5 + ta.zong_jineng * 0.05f);
        Assert.Equal(du, ta.TeXiao_Du.du_sh);
        Assert.Equal(5f, ta.TeXiao_Du.du_time);
        Assert.Equal(0.25f, ta.TeXiao_Bing.bing_sh);

        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => Live().Any(g => g.Du.tadata == ta && g.Du.du_sh > 0)));
        GuaiData hit = Live().First(g => g.Du.tadata == ta);
        Assert.Equal(0, hit.Du.du_sh % du);
        Assert.Equal(0.25f, hit.Bing.bing_sh);
        Assert.True(hit.Bing.bing_time > 0);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void An_aura_reaches_the_towers_in_range_on_the_timed_tick_only()
    {
        TestWorld.Battle().money = 1000;
        TaData near = Build(2);
        TaData far = Build(1);
        TaData fz = Build(0, 4);
        // The support tower's reach is half its range: 30 * 1.6 / 2 = 24 takes in plot 2 (20 away), not plot 1 (50).
        Skill(fz, jineng.强化探测III);
        Skill(fz, jineng.攻击光环3);
        // NEW does not apply an aura; the refresh tick (once a second) does.
        Assert.Equal(0, near.Guanghuan_gongji);
        Assert.True(TestWorld.RunUntil(() => near.Guanghuan_gongji > 0, 100));
        Assert.Equal((int)(near.jichu_gongji2 * 0.3f), near.Guanghuan_gongji);
        Assert.Equal(10f, near.Guanghuan_gongji_time);
        Assert.Equal(0, far.Guanghuan_gongji);
        Assert.Equal(0, fz.Guanghuan_gongji);

        // Without the aura the bonus runs out with its time (10 ticks; at 5x a tick is 11 frames).
        fz.sueiji.Clear();
        fz.NEW();
        Time.timeScale = 5;
        Assert.True(TestWorld.RunUntil(() => near.Guanghuan_gongji == 0, 200));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Tuhao_pays_for_its_boost_from_the_panel_and_waits_out_its_cooldown()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.土豪1);
        Assert.Contains(ta.texiao_tuhao, gd.hao_kjj);
        int gj = Attack(ta);
        gd.money = 1000;
        Tap(ta.transform.position.x, ta.transform.position.z);

        // The gun's own 乾坤1 is the first skill button.
        TestWorld.Click("jineng_button_1");
        // 500 coins; towers in reach get 30% + skill/4000 of attack and skill for 60 s; 180 s cooldown.
        Assert.Equal(500, gd.money);
        Assert.Equal(0.3f + ta.zong_jineng / 4000f, ta.tuhao_jc_xs, 5);
        Assert.Equal(60f, ta.tuhao_jc_time);
        Assert.Equal(180f, ta.texiao_tuhao_nowcd);
        Assert.Equal((int)(gj * (ta.tuhao_jc_xs + 1)), Attack(ta));

        // Cooling down: a second press takes nothing.
        TestWorld.Click("jineng_button_1");
        Assert.Equal(500, gd.money);

        // The boost ends after 60 refresh ticks, the cooldown after 180 (a tick every 3 frames at 25x).
        Time.timeScale = 25;
        Assert.True(TestWorld.RunUntil(() => ta.tuhao_jc_xs == 0, 250));
        Assert.Equal(gj, Attack(ta));
        Assert.True(ta.texiao_tuhao_nowcd > 0);
        Assert.True(TestWorld.RunUntil(() => ta.texiao_tuhao_nowcd <= 0, 500));
        Time.timeScale = 1;
        // Money must be more than the price.
        TestWorld.Click("jineng_button_1");
        Assert.Equal(500, gd.money);
        Assert.Equal("铜币不足", gd.ui_top.text_tishi.text);
        gd.money = 501;
        TestWorld.Click("jineng_button_1");
        Assert.Equal(1, gd.money);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Qiankun_switches_to_coin_bullets_and_back_from_the_panel()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.乾坤2);
        int gj = Attack(ta);
        Assert.False(ta.texiao_huihuo_IS);
        // A bow tower whose 土豪 cools down, selected first, leaves the first button usable for 乾坤.
        gd.money = 1000;
        TaData bow = Build(1, 1);
        Skill(bow, jineng.土豪1);
        Tap(bow.transform.position.x, bow.transform.position.z);
        TestWorld.Click("jineng_button_0");
        Assert.True(bow.texiao_tuhao_nowcd > 0);
        Tap(ta.transform.position.x, ta.transform.position.z);

        TestWorld.Click("jineng_button_0");
        Assert.True(ta.texiao_huihuo_IS);
        Assert.Equal(zidan_leixing.铜币, ta.zidan_no);
        Assert.Equal(ShuXing.水, ta.shuxing);
        Assert.Equal(1, ta.JIACHENG_GongJiMuBiaoShu);
        Assert.Equal((int)(gj * 3.5f), Attack(ta));

        TestWorld.Click("jineng_button_0");
        Assert.False(ta.texiao_huihuo_IS);
        Assert.Equal(zidan_leixing.石头, ta.zidan_no);
        Assert.Equal(ShuXing.地, ta.shuxing);
        Assert.Equal(gj, Attack(ta));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Every_skill_can_be_set_on_a_tower_that_then_fights_without_an_error()
    {
        // A sixth tower needs one more population (an account perk).
        GameData gd = TestWorld.Battle(0, () => TD_static.chushirenkou = 1);
        gd.money = 100000;
        // Tiers of one family share the tower's slot for it, so tier k goes on tower k (at most 6 tiers).
        DIJI[] plots = GameObject.Find("TA").GetComponent<JianZhu>().get_diji
            .Append(GameObject.Find("Car").GetComponent<JianZhu>().get_diji[0]).ToArray();
        TaData[] ta = plots.Select(d => Build(d)).ToArray();
        var tier = new System.Collections.Generic.Dictionary<string, int>();
        foreach (jineng jn in Enum.GetValues(typeof(jineng)))
        {
            string family = Regex.Replace(jn.ToString(), "[0-9IVX]+$", "");
            tier[family] = tier.TryGetValue(family, out int k) ? k + 1 : 0;
            JiNeng j = Skill(ta[tier[family]], jn);
            Assert.Equal(jn.ToString(), j.get_jineng_tubiao().name);
            Assert.False(string.IsNullOrEmpty(j.get_jineng_miaoshu()));
        }
        Assert.Equal(Color.red, ta[5].sueiji.Find(j => j.get_jineng == jineng.攻击光环6).get_jineng_color());
        Assert.Equal(Color.blue, ta[2].sueiji.Find(j => j.get_jineng == jineng.强化暴击III).get_jineng_color());
        // Both active skills of the first tower (乾坤1, 土豪1) from its panel.
        Tap(ta[0].transform.position.x, ta[0].transform.position.z);
        TestWorld.Click("jineng_button_0");
        TestWorld.Click("jineng_button_1");
        Assert.True(ta[0].texiao_huihuo_IS);
        Assert.True(ta[0].tuhao_jc_time > 0);
        TestWorld.Click("Button_start");
        // They fight the first wave with all of it.
        Assert.True(TestWorld.RunUntil(() => ta.Sum(t => t.Shadi) >= 5, 1500));
        Assert.Empty(EngineHost.Errors);
    }

    // A skill effect as the tower puts it out (GONGJI, TaData).
    static GameObject Effect(int i, Vector3 p, TaData ta)
    {
        GameObject tx = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[i], p, new Quaternion());
        tx.GetComponent<texiao_jineng>().NEW(ta);
        return tx;
    }

    [Fact]
    public void The_tornado_deals_magic_damage_in_its_radius_each_second_for_three_seconds()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.龙卷风1);
        // Out of the tower's reach: one in the eye (with 50 wounds), one inside the radius 5, one outside.
        GuaiData eye = Monster(45, 30, 10000, ShuXing.火, 0, 8), inside = Monster(48, 30, 10000, ShuXing.火, 0, 8);
        GuaiData outside = Monster(52, 30, 10000, ShuXing.火, 0, 8);
        eye.Shang_buff = 50;
        GameObject tx = Effect(22, eye.transform.position, ta);

        EngineHost.Frames(48);
        Assert.Equal(10000, inside.Hp_now);
        EngineHost.Frames(5);
        // 100 + 100% of the skill stat, +1% a wound; magic damage adds 1.
        long sh = 100 + ta.zong_jineng;
        Assert.Equal(10000 - sh - 1, inside.Hp_now);
        Assert.Equal(10000 - sh * 150 / 100 - 1, eye.Hp_now);
        EngineHost.Frames(105);
        Assert.Equal(10000 - 3 * (sh + 1), inside.Hp_now);
        Assert.Equal(10000, outside.Hp_now);
        Assert.True(tx == null);
        EngineHost.Frames(100);
        Assert.Equal(10000 - 3 * (sh + 1), inside.Hp_now);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_frozen_ground_applies_the_towers_hit_effects_within_10_for_five_seconds()
    {
        TestWorld.Battle();
        // The bow carries 毒I and 冷冻瓶.
        TaData bow = Build(0, 1);
        GuaiData inside = Monster(45, 30, 10000, ShuXing.火, 0, 8), outside = Monster(62, 30, 10000, ShuXing.火, 0, 8);
        GameObject tx = Effect(7, new Vector3(50, 0, 30), bow);

        EngineHost.Frames(21);
        Assert.Equal(bow.zong_texiao_du.du_sh, inside.Du.du_sh);
        Assert.Same(bow, inside.Du.tadata);
        Assert.Equal(0, outside.Du.du_sh);
        Assert.True(TestWorld.RunUntil(() => tx == null, 300));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_spin_hits_every_enemy_on_the_radar_each_second_and_executes_at_half_the_threshold()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        // 转圈1: 100% of attack; 斩杀: 4%, twice that on a hit.
        Skill(ta, jineng.转圈1);
        Skill(ta, jineng.斩杀);
        // It does not shoot: only the spin hits.
        ta.enabled = false;
        Vector3 p = ta.transform.position;
        GuaiData full = Monster(p.x + 5, p.z, 10000, ShuXing.火, 0, 8), low = Monster(p.x - 5, p.z, 10000, ShuXing.火, 0, 8);
        GuaiData lower = Monster(p.x, p.z + 5, 10000, ShuXing.火, 0, 8), far = Monster(p.x + 25, p.z, 10000, ShuXing.火, 0, 8);
        low.Hp_now = 600;
        lower.Hp_now = 300;
        EngineHost.Frame();
        Assert.Equal(3, ta.leida.leida.Count);
        GameObject tx = Effect(11, ta.paotai.position, ta);

        EngineHost.Frames(53);
        // Physical: the armour rule adds 1.
        long sh = ta.zong_Gongji + 1;
        Assert.Equal(10000 - sh, full.Hp_now);
        Assert.Equal(600 - sh, low.Hp_now);
        Assert.True(lower == null);
        Assert.Equal(10000, far.Hp_now);
        EngineHost.Frames(105);
        Assert.Equal(10000 - 3 * sh, full.Hp_now);
        Assert.True(tx == null);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_fire_sacrifice_burns_around_its_monster_and_goes_when_the_monster_is_destroyed()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.火焰献祭1);
        GuaiData target = Monster(45, 30, 10000, ShuXing.火, 0, 8), near = Monster(52, 30, 10000, ShuXing.火, 0, 8);
        GameObject tx = Effect(44, target.transform.position, ta);
        tx.GetComponent<texiao>().NEW(target.gameObject);

        EngineHost.Frames(53);
        // 70% of the skill stat as true damage; no magic damage without wounds.
        long sh = (long)(ta.zong_jineng * ta.texiao_xianji_xs);
        Assert.Equal(10000 - sh, near.Hp_now);
        // With 50 wounds, magic damage of true x 50 / 100 (+1).
        near.Shang_buff = 50;
        EngineHost.Frames(50);
        Assert.Equal(10000 - 2 * sh - (sh * 50 / 100 + 1), near.Hp_now);
        target.transform.position = new Vector3(40, 0, 30);
        EngineHost.Frame();
        Assert.Equal(target.transform.position, tx.transform.position);
        UnityEngine.Object.Destroy(target.gameObject);
        EngineHost.Frames(2);
        Assert.True(tx == null);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void A_plunder_pays_and_shows_its_coins_in_yellow_rising_for_a_second()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.获取1);
        ta.texiao_sougua = 100;
        GuaiData g = Monster(45, 30, 10000, ShuXing.火, 0, 8);
        int money = gd.money;
        ZIDAN z = CHI.Get_CHI.Instantiate_ZIDAN(gd.JINENG.GameObject_zidan[(int)zidan_leixing.石头], ta.paokou.position, ta.paokou.rotation);
        z.zd(g, ta, zidan_xiaoguo.普攻);
        Assert.True(TestWorld.RunUntil(() => z == null, 200));

        // 8 coins x 1.15.
        Assert.Equal(money + 9, gd.money);
        TextMesh text = GameObject.Find("Texiao_21(Clone)").GetComponent<TextMesh>();
        Assert.Equal("9", text.text);
        Assert.Equal(Color.yellow, text.color);
        float y = text.transform.position.y;
        EngineHost.Frames(10);
        Assert.True(text.transform.position.y > y);
        EngineHost.Frames(45);
        Assert.True(text == null);
        Assert.Empty(EngineHost.Errors);
    }

    // In GONGJI's explosions, splash and bounce and in LeiDa.HP_zueiduo, a monster killed this frame
    // (out of the registry, not yet destroyed) or destroyed since the radar's last prune is passed over.
    [Fact]
    public void Area_hits_bounces_and_the_radar_pass_over_a_monster_that_died_this_frame()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.毒I);
        Skill(ta, jineng.电击1);
        // Out of the tower's reach: only the bullets sent here hit them.
        GuaiData a = Monster(90, 50, 100000, ShuXing.火, 0, 8);

        ZIDAN Shot(zidan_xiaoguo xiaoguo)
        {
            GuaiData dead = Monster(92, 50, 1, ShuXing.火, 0, 8);
            ZIDAN z = CHI.Get_CHI.Instantiate_ZIDAN(gd.JINENG.GameObject_zidan[(int)zidan_leixing.石头], a.transform.position, new Quaternion());
            z.zd(a, ta, xiaoguo);
            a.Du.du_time = 0;
            // Killed by a hit earlier in the frame, as its own FixedUpdate settles it.
            dead.shoushang(1000, ta);
            dead.SH_update();
            Assert.True(dead.die);
            EngineHost.Frame();
            Assert.Empty(EngineHost.Errors);
            return z;
        }

        // Explosions and the crit splash hit the live monster, with the tower's hit effects (poison).
        foreach (zidan_xiaoguo x in new[] { zidan_xiaoguo.爆炸, zidan_xiaoguo.暴击爆炸, zidan_xiaoguo.溅射暴击 })
        {
            long hp = a.Hp_now;
            ZIDAN z = Shot(x);
            Assert.True(a.Du.du_time > 0, x.ToString());
            EngineHost.Frame();
            Assert.True(a.Hp_now < hp);
            Assert.True(z == null);
        }
        // A bounce (电击1) that picks the dead one ends: the bullet goes.
        ZIDAN b = Shot(zidan_xiaoguo.弹跳攻击);
        EngineHost.Frames(2);
        Assert.True(b == null);

        // The radar: a monster killed as it enters is destroyed at the frame's end, still on the list.
        GuaiData near = Monster(25, 30, 100000, ShuXing.火, 0, 8);
        GuaiData gone = Monster(25, 28, 1, ShuXing.火, 0, 8);
        gone.shoushang(1000, ta);
        gone.SH_update();
        EngineHost.Frame();
        Assert.Equal(2, ta.leida.leida.Count);
        Assert.Same(near.gameObject, ta.leida.HP_zueiduo().gameObject);
        Assert.Empty(EngineHost.Errors);
    }

    // A second tier of a slot skill on one tower (an evolved tower keeps the old one's skills) claims the
    // slot as the file's other skills do.
    [Fact]
    public void A_second_tier_of_a_slot_skill_on_one_tower_takes_the_slot()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        foreach (jineng jn in new[] { jineng.警衔1, jineng.警衔2, jineng.遭雷劈1, jineng.遭雷劈2, jineng.电疗1, jineng.电疗2, jineng.电击1, jineng.电击2 })
            Skill(ta, jn);
        Assert.Equal(jineng.警衔2, ta.jingxian.get_jineng);
        Assert.Equal(jineng.遭雷劈2, ta.zaoleipi.get_jineng);
        Assert.Equal(18f, ta.zaoleipi_S);
        Assert.Equal(jineng.电疗2, ta.dianliao.get_jineng);
        Assert.Equal(jineng.电击2, ta.dianji.get_jineng);
        Assert.Equal(3, ta.dianji_DL);
    }

    // The wound's skill ratio lands in the slot TaData reads it from.
    [Fact]
    public void The_wound_skill_keeps_its_attack_and_skill_ratios_apart()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.伤口2);
        Assert.Equal(100, ta.texiao_shang_L);
        Assert.Equal(1, ta.texiao_shang_BUFF);
        Assert.Equal(0.2f, ta.texiao_shang_G);
        Assert.Equal(0.25f, ta.texiao_shang_Z);
    }

    // The wind element rolls on a tower that has it and no fire element.
    [Fact]
    public void The_wind_element_is_summoned_by_a_tower_without_the_fire_element()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        Skill(ta, jineng.风元素3);
        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => GameObject.FindGameObjectsWithTag("Ta")
            .Any(g => g.GetComponent<TaData>().ta_fl == TA_FL.元素 && g.GetComponent<TaData>().shuxing == ShuXing.风)));
        Assert.Empty(EngineHost.Errors);
    }
}
