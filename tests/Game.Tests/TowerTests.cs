using static TestWorld;
using UnityEngine;
using Xunit;

// Towers built on a tapped plot, their bullets, the damage rule, kills and levels - in the host's battle scene.
public class TowerTests
{
    [Fact]
    public void A_second_press_builds_on_the_plot_and_research_is_applied_once()
    {
        // 枪-攻击强化 at level 10: +10% base attack for a gun tower.
        GameData gd = TestWorld.Battle(0, () =>
        {
            TD_static.static_GAMEDATASAVE.kejishu.Add(new keji { name = "枪-攻击强化", ta_fl = TA_FL.枪, nowji = 10 });
            TD_static.Save_GAMEDATASAVE();
        });
        DIJI plot = Plot(0);
        UI_JIANZAO panel = gd.gamectrl.UI_JIANZAO;
        Tap(Scene1.Plots[0].x, Scene1.Plots[0].z);
        Assert.True(panel.gameObject.activeSelf);
        Assert.Same(plot.gameObject, panel.diji);

        // The first press shows the choice, the second builds it.
        TestWorld.Click("jianzao_0");
        Assert.Equal("机枪塔\n价格 100  人口 1", panel.text_xinxi.text);
        Assert.Equal(250, gd.money);
        TestWorld.Click("jianzao_0");
        EngineHost.Frame();

        TaData ta = plot.tadata;
        Assert.NotNull(ta);
        Assert.Same(plot.gameObject, ta.diji);
        Assert.False(plot.gameObject.activeSelf);
        Assert.Same(plot.transform.parent, ta.transform.parent);
        Assert.Equal(plot.transform.position, ta.transform.position);
        Assert.Equal(Scene1.TaQiang, ta.moxing);
        Assert.Equal(22, ta.JICHU_gongJi);
        // And 10% of the base from the 强化攻击I the gun carries.
        Assert.Equal(24, ta.zong_Gongji);
        Assert.Equal(150, gd.money);
        Assert.Equal(1, gd.ta_renkou_now);
        Assert.Equal("铜币 150", gd.ui_top.text_money.text);
        Assert.Equal("人口 1/5", gd.ui_top.text_renkou.text);
        Assert.False(panel.gameObject.activeSelf);
        Assert.Contains(ta, CHI.Get_CHI.CHI_Tadata);
        // The tower carries its CD bar and its own radar.
        Assert.Same(ta, ta.GetComponentInChildren<Ta_CDtiao>().tadata);
        Assert.Same(ta, ta.leida.tadata);

        // Not enough money: the second plot stays free.
        gd.money = 50;
        Assert.Null(Build(1));
        Assert.True(Plot(1).gameObject.activeSelf);
        Assert.Equal(50, gd.money);
        Assert.Equal("铜币不足！", gd.ui_top.text_tishi.text);

        // Enough money but no room for the population.
        gd.money = 500;
        gd.ta_renkou_max = 1;
        Assert.Null(Build(1));
        Assert.Equal(500, gd.money);
        Assert.Equal(1, gd.ta_renkou_now);
        Assert.Equal("人口不足！", gd.ui_top.text_tishi.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void A_tower_shoots_a_monster_dead_and_gets_its_money_kill_and_experience()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        GuaiData guai = Monster(25, 30, 300, ShuXing.火, 0, 8);
        int money = gd.money;
        Assert.Equal(0, ta.dengji);

        Assert.True(TestWorld.RunUntil(() => guai == null, 1000));
        EngineHost.Frame();
        Assert.Equal(money + 8, gd.money);
        Assert.Equal(1, gd.dieGuai);
        Assert.Equal(1, ta.Shadi);
        Assert.Equal(0, gd.nowGuai);
        Assert.Equal("击杀 1", gd.ui_top.text_sha.text);
        Assert.Equal("铜币 " + (money + 8), gd.ui_top.text_money.text);
        // Experience: the damage dealt (past the first level's 100) plus Hp_max / 15 for the kill.
        Assert.Equal(1, ta.dengji);
        Assert.True(ta.exp >= 20);

        // The death popup shows the money at the spot, rising with money_text, for one second.
        Guai_DIE die = GameObject.Find("Guai_DIE(Clone)").GetComponent<Guai_DIE>();
        Assert.Equal("8", die.text.text);
        Assert.True(die.text.gameObject.activeInHierarchy);
        Assert.NotNull(die.text.GetComponent<money_text>());
        float y = die.text.transform.position.y;
        EngineHost.Frames(10);
        Assert.True(die.text.transform.position.y > y);
        EngineHost.Frames(60);
        Assert.False(die.text.gameObject.activeInHierarchy);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void A_monster_walking_past_at_the_edge_of_the_range_is_shot_and_one_beyond_it_is_not()
    {
        TestWorld.Battle();
        TaData ta = Build(0);
        // The reach is half the range, as the range marker shows; a monster's body reaches one unit further.
        float reach = ta.zong_fanwei / 2f;
        Vector3 p = ta.transform.position;
        GuaiData edge = Monster(p.x - 20, p.z - reach - 0.5f, 10000, ShuXing.火, 0, 8, 6);
        GuaiData beyond = Monster(p.x - 20, p.z - reach - 2.5f, 10000, ShuXing.火, 0, 8, 6);
        edge.guaigo.go_nextlubiao(new Vector3(p.x + 20, 0, edge.transform.position.z));
        beyond.guaigo.go_nextlubiao(new Vector3(p.x + 20, 0, beyond.transform.position.z));

        Assert.True(TestWorld.RunUntil(() => edge.Hp_now < edge.Hp_max, 400));
        Assert.True(TestWorld.RunUntil(() => beyond.transform.position.x >= p.x + 19, 600));
        Assert.Equal(beyond.Hp_max, beyond.Hp_now);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void A_bullet_hit_takes_armour_and_element_into_account()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        Assert.Equal(ShuXing.地, ta.shuxing);
        // 20, and 10% from the 强化攻击I the gun carries.
        Assert.Equal(22, ta.zong_Gongji);
        // Far out of the tower's range: only the bullets sent here hit it.
        GuaiData guai = Monster(90, 50, 10000, ShuXing.火, 100, 8);

        void Shot()
        {
            ZIDAN z = CHI.Get_CHI.Instantiate_ZIDAN(gd.JINENG.GameObject_zidan[(int)zidan_leixing.石头], ta.paokou.position, ta.paokou.rotation);
            z.zd(guai, ta, zidan_xiaoguo.普攻);
            Assert.True(TestWorld.RunUntil(() => z == null, 200));
            EngineHost.Frame();
        }

        // 100 armour halves 22; 地 against 火 is even; physical damage adds 1.
        Shot();
        Assert.Equal(10000 - 12, guai.Hp_now);
        // No armour, and 地 beats 水: 150%.
        guai.Hujia = 0;
        guai.hujia_leixing = ShuXing.水;
        Shot();
        Assert.Equal(10000 - 12 - 34, guai.Hp_now);
        // 风 armour beats 地: 75%.
        guai.hujia_leixing = ShuXing.风;
        Shot();
        Assert.Equal(10000 - 12 - 34 - 17, guai.Hp_now);
        // Experience counts the damage before armour (the tower starts with 1).
        Assert.Equal(1 + 66, ta.exp);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_level_rises_at_the_experience_threshold_and_the_star_shows_at_the_top()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = Build(0);
        int dengji = ta.dengji, dian = ta.SJD_Now;
        long need = TD_static.jingyan(dengji);
        Assert.Equal(100L * (dengji + 1) * (dengji + 1), need);

        // A new tower starts with 1 experience.
        Assert.Equal(1, ta.exp);
        ta.JY_data = need - 2;
        EngineHost.Frame();
        Assert.Equal(dengji, ta.dengji);
        Assert.Equal(need - 1, ta.exp);
        ta.JY_data = 1;
        EngineHost.Frame();
        Assert.Equal(dengji + 1, ta.dengji);
        Assert.Equal(0, ta.exp);
        Assert.Equal(dian + ta.SJD_MJ, ta.SJD_Now);

        // The upgrade panel shows the new level.
        Tap(ta.transform.position.x, ta.transform.position.z);
        Assert.Equal((dengji + 1).ToString(), gd.gamectrl.UI_SHENGJI.Text_dengji.text);

        // At the top level the turning star shows; the second one only on a tower with no evolution left.
        ta.dengji = ta.zong_maxdengji - 1;
        ta.JY_data = TD_static.jingyan(ta.dengji);
        EngineHost.Frame();
        Assert.Equal(ta.zong_maxdengji, ta.dengji);
        Ta_CDtiao cd = ta.GetComponentInChildren<Ta_CDtiao>();
        GameObject xing = cd.Get_Xing;
        Assert.True(xing.activeInHierarchy);
        Assert.False(cd.Get_Xing_2.activeInHierarchy);
        Quaternion r = xing.transform.rotation;
        EngineHost.Frames(5);
        Assert.NotEqual(r, xing.transform.rotation);
        Assert.NotNull(xing.GetComponent<Level_max>());
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void A_spray_particle_hit_reaches_the_monster_through_Penshe()
    {
        TestWorld.Battle();
        TaData ta = Build(0, 3);
        Assert.Equal(TA_FL.喷射, ta.ta_fl);
        GuaiData guai = Monster(90, 50, 10000, ShuXing.火, 0, 8);
        GameObject spray = ta.GetComponentInChildren<Penshe>().gameObject;

        // Hits on anything but a monster do nothing.
        spray.SendMessage("OnParticleCollision", Plot(1).gameObject);
        EngineHost.Frame();
        Assert.Equal(10000, guai.Hp_now);

        // A monster hit runs the tower's effect on it (its attack, armour rule, +1), credited to this tower,
        // with no bullet to end.
        spray.SendMessage("OnParticleCollision", guai.gameObject);
        EngineHost.Frame();
        Assert.Equal(10000 - 9, guai.Hp_now);
        Assert.Equal(1 + 8, ta.exp);
        Assert.Empty(EngineHost.Errors);
    }
}
