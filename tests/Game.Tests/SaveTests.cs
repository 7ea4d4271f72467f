using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The battle save (every fifth wave) and its resume; the account save, its perks and research.
public class SaveTests
{
    // The account save as the menus left it in PlayerPrefs (under TD_static.gameid).
    static void Account(GAMEDATASAVE save)
    {
        save.user_id = TD_static.gameid;
        TD_static.static_GAMEDATASAVE = save;
        TD_static.Save_GAMEDATASAVE();
    }

    static GAMEDATASAVE Stored()
    {
        return (GAMEDATASAVE)IOHelper.GetData(TD_static.gameid, typeof(GAMEDATASAVE));
    }

    static TaData Build(string plot, int choice)
    {
        return TestWorld.Build(GameObject.Find(plot).GetComponent<DIJI>(), choice);
    }

    // Level, points, skills and plot of every tower (exp is left out: a tower's Start adds one point).
    static List<string> Towers()
    {
        return GameObject.FindGameObjectsWithTag("Ta").Select(g => g.GetComponent<TaData>())
            .Select(t => t.moxing + " " + t.diji.name + " " + t.diji.transform.position + " lv" + t.dengji + " pts" + t.SJD_Now
                + " gj" + t.ZUEIHOU_gongji + " " + t.JICHU_gongJi + " " + string.Join(",", t.sueiji.Select(j => j.get_jineng)))
            .OrderBy(s => s).ToList();
    }

    static List<string> Monsters()
    {
        return CHI.Get_CHI.CHI_MapGuaidata.Values
            .Select(g => g.name.Split('|')[0] + " " + g.Hp_now + "/" + g.Hp_max + " " + g.guai_jineng.get_guai_jineng + " " + g.hujia_leixing + " " + g.hujia_)
            .OrderBy(s => s).ToList();
    }

    [Fact]
    public void A_battle_saved_after_wave_5_resumes_with_money_wave_missions_monsters_and_towers()
    {
        GameData gd = TestWorld.Battle(2);
        gd.money = 1000;
        TaData a = Build("DIJI_0", 0);
        Build("DIJI_Car", 1);
        a.JingYan(500);
        a.SJD_Now = 2;
        a.ZUEIHOU_gongji = 3;
        JiNeng jn = new JiNeng();
        jn.set_jineng(jineng.老兵1, a);
        a.sueiji.Add(jn);
        a.NEW();
        gd.gamevictory.renwuwancheng(1);
        gd.game_keji[0].keji_now = 3;
        // The car drives off with its tower.
        gd.yidong_jianzhu[0].yinqin.now_go = new Vector3(50, 0, 30);
        gd.gamechuguai.now_bo = 4;
        // A boss out of the towers' reach lives on into the save.
        GuaiData boss = gd.chu_GameObject(gd.Guai[0], new Vector3(90, 0, 50), new Quaternion()).GetComponent<GuaiData>();
        gd.nowGuai += 1;
        boss.new_guai_shezhi(100000, ShuXing.火, 0, 0, 0, 1, 8, "老板", Vector3.one, 0, Guai_JiNeng_enum.无);
        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => PlayerPrefs.HasKey("zhandou_save")));
        Assert.Equal(5, gd.gamechuguai.now_bo);
        int money = gd.money;
        List<string> towers = Towers(), monsters = Monsters();
        Assert.Contains(monsters, m => !m.Contains(" 无 "));
        Assert.Contains(monsters, m => m.StartsWith("BOSS "));
        Vector3 car = gd.yidong_jianzhu[0].transform.position;
        Assert.Empty(EngineHost.Errors);

        // Quit, start again with the same prefs and resume (what --load does).
        string text = PlayerPrefs.GetString("zhandou_save");
        gd = TestWorld.Battle(0, () =>
        {
            PlayerPrefs.SetString("zhandou_save", text);
            TD_static.IS_load = true;
        });
        Assert.False(TD_static.IS_load);
        Assert.Equal(2, gd.gamechuguai.nandu);
        Assert.Equal(money, gd.money);
        Assert.Equal("铜币 " + money, gd.ui_top.text_money.text);
        Assert.Equal("第 5 波", gd.ui_top.text_bo.text);
        Assert.Equal(new[] { false, true, false }, gd.gamevictory.renwu.Select(r => r.IS_wancheng));
        Assert.Equal(monsters, Monsters());
        Assert.Equal(towers, Towers());
        Assert.Equal(car, gd.yidong_jianzhu[0].transform.position);
        Assert.Equal(new Vector3(50, 0, 30), gd.yidong_jianzhu[0].yinqin.now_go);
        Assert.Same(gd.yidong_jianzhu[0].transform, gd.yidong_jianzhu[0].get_diji[0].tadata.transform.parent);
        Assert.Equal(3, gd.game_keji[0].keji_now);
        // The waves go on from the saved one.
        Assert.True(TestWorld.RunUntil(() => gd.gamechuguai.now_bo == 6, 1000));
        Assert.Empty(EngineHost.Errors);

        // A save that can't be read starts a new battle.
        gd = TestWorld.Battle(0, () =>
        {
            PlayerPrefs.SetString("zhandou_save", "?");
            TD_static.IS_load = true;
        });
        Assert.False(TD_static.IS_load);
        Assert.Equal(250, gd.money);
        Assert.Equal(0, gd.gamechuguai.now_bo);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Perks_and_research_of_the_account_save_change_a_new_tower()
    {
        GameData gd = TestWorld.Battle(0, () =>
        {
            GAMEDATASAVE save = new GAMEDATASAVE();
            save.xinkeji.Add("枪-基础攻击");
            save.xinkeji.Add("强化技能[老兵]");
            save.kejishu.Add(new keji { name = "枪-攻击强化", ta_fl = TA_FL.枪, nowji = 50 });
            save.kejishu.Add(new keji { name = "枪-特殊强化", ta_fl = TA_FL.枪, nowji = 10 });
            Account(save);
            TD_static.static_GAMEDATASAVE = new GAMEDATASAVE();
        });
        TaData prefab = gd.Ta[Scene1.TaQiang].GetComponent<TaData>();
        TaData ta = Build("DIJI_0", 0);
        Assert.Equal(10, ta.x_gj);
        Assert.True(gd.game_xkj.laobing);
        // keji_ta: attack x1.5 (50 levels), the gun's special research: reload speed +10%, magazine x2.
        Assert.Equal((int)(prefab.JICHU_gongJi * 1.5f), ta.JICHU_gongJi);
        Assert.Equal(prefab.JICHU_sudu * 1.1f, ta.JICHU_sudu, 4);
        Assert.Equal(prefab.DNACANG_MAX * 2, ta.DNACANG_MAX);

        // Without perks and research a tower keeps its prefab's values.
        TD_static.static_GAMEDATASAVE = new GAMEDATASAVE();
        TaData plain = Build("DIJI_1", 0);
        Assert.Equal(0, plain.x_gj);
        Assert.False(new Game_xkj().laobing);
        Assert.Equal(prefab.JICHU_gongJi, plain.JICHU_gongJi);
        Assert.Equal(prefab.DNACANG_MAX, plain.DNACANG_MAX);
    }

    [Fact]
    public void The_exchange_reloads_the_account_save_and_stores_the_deduction()
    {
        GameData gd = TestWorld.Battle(0, () => Account(new GAMEDATASAVE { keyanbi = 1000, zj_yinbi = 5000 }));
        // The stored save changed after the battle read it (e.g. a restore): the exchange works on the stored one.
        GAMEDATASAVE newer = Stored();
        newer.keyanbi = 3000;
        IOHelper.SetData(TD_static.gameid, newer);
        TestWorld.Click("Button_huantong");
        Assert.Equal(2000, Stored().keyanbi);
        Assert.Equal(2000, TD_static.static_GAMEDATASAVE.keyanbi);
        Assert.Equal(500, gd.money);
        Assert.Equal("兑换 1/3", gd.ui_top.text_huantong.text);
    }

    [Fact]
    public void A_balance_beyond_its_records_marks_the_player_and_hardens_the_battle()
    {
        GameData gd = TestWorld.Battle(0, () => Account(new GAMEDATASAVE { gamebi = 9001, zj_jinbi = 1000 }));
        Assert.Equal(1, PlayerPrefs.GetInt("gongji_dqzb"));
        Assert.True(TD_static.GongJi);
        Assert.Equal(10, gd.gamechuguai.nandu_xishu);
    }
}
