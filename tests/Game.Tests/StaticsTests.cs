/*
 * Checks the static game rules without loading a battle scene. The damage test runs fixed numbers
 * through the armour and element formulas. The other tests begin with EngineHost.Reset so that
 * each sees fresh engine state. The save test writes the account, drops the in-memory copy and
 * reloads it, so its lookups read back from storage.
 */
using UnityEngine;
using Xunit;

// TD_static's fight rules and account save, IOHelper, and CHI's registry.
public class StaticsTests
{
    [Fact]
    public void Armour_cuts_damage_and_the_element_matchup_applies_to_both_rules()
    {
        // 100 armour halves the damage; armour at or below 0 takes nothing off.
        Assert.Equal(500, TD_static.hujia_jisuan_shanghai(ShuXing.地, 100, ShuXing.火, 1000));
        // Armour of -20 counts as none, so the full 1000 passes through.
        Assert.Equal(1000, TD_static.hujia_jisuan_shanghai(ShuXing.地, -20, ShuXing.火, 1000));
        // 水 beats 火 (150%), 火 against 水 is weak (75%), opposites are even.
        Assert.Equal(750, TD_static.hujia_jisuan_shanghai(ShuXing.火, 100, ShuXing.水, 1000));
        // The order of the two elements matters: (火, 水) gives 1500, but (水, 火) gives 750.
        Assert.Equal(1500, TD_static.zhenshi_shanghai(ShuXing.火, ShuXing.水, 1000));
        Assert.Equal(750, TD_static.zhenshi_shanghai(ShuXing.水, ShuXing.火, 1000));
        Assert.Equal(1500, TD_static.zhenshi_shanghai(ShuXing.地, ShuXing.风, 1000));
        Assert.Equal(1000, TD_static.zhenshi_shanghai(ShuXing.水, ShuXing.风, 1000));
    }

    [Fact]
    public void The_account_save_round_trips_and_feeds_the_research_lookups()
    {
        EngineHost.Reset();
        TD_static.gameid = "p1";
        // With nothing stored, the load makes a fresh save whose user_id comes from gameid. With
        // no research, teshu is 0 and ta_Gongji is 1.
        TD_static.Load_GAMESAVEDATA();
        Assert.Equal("p1", TD_static.static_GAMEDATASAVE.user_id);
        Assert.Equal(0, TD_static.teshu(TA_FL.电));
        Assert.Equal(1f, TD_static.ta_Gongji(TA_FL.枪));

        GAMEDATASAVE save = TD_static.static_GAMEDATASAVE;
        save.gamebi = 300;
        save.kejishu.Add(new keji { name = "电-特殊强化", ta_fl = TA_FL.电, nowji = 3 });
        save.kejishu.Add(new keji { name = "枪-攻击强化", ta_fl = TA_FL.枪, nowji = 10 });
        save.xinkeji.Add("属性针对");
        save.chongzhi.Add(6);
        save.chongzhi.Add(30);
        TD_static.Save_GAMEDATASAVE();
        // Putting in an empty save before the reload makes the checks below read what was stored,
        // not the object just edited.
        TD_static.static_GAMEDATASAVE = new GAMEDATASAVE();
        TD_static.Load_GAMESAVEDATA();

        Assert.Equal(300, TD_static.static_GAMEDATASAVE.gamebi);
        Assert.Equal(3, TD_static.teshu(TA_FL.电));
        Assert.Equal(3, TD_static.Keji("电-特殊强化"));
        // Level 10 of 枪-攻击强化 gives a 1.1 multiplier, compared to four decimal places because it is
        // a float.
        Assert.Equal(1.1f, TD_static.ta_Gongji(TA_FL.枪), 4);
        Assert.True(TD_static.static_GAMEDATASAVE.chaxun_xkj("属性针对"));
        Assert.False(TD_static.static_GAMEDATASAVE.chaxun_xkj("属性强化-地"));
        // tj_cz totals the chongzhi entries: 6 + 30 = 36.
        Assert.Equal(36, TD_static.static_GAMEDATASAVE.tj_cz());
    }

    [Fact]
    public void IOHelper_gives_null_for_a_missing_key_or_an_unreadable_text()
    {
        EngineHost.Reset();
        Assert.Null(IOHelper.GetData("zhandou_save", typeof(SAVE)));
        // yz_save gives null for text that doesn't parse as the given type.
        Assert.Null(IOHelper.yz_save("not a save", typeof(GAMEDATASAVE)));
        SAVE save = new SAVE();
        save.gjn = Guai_JiNeng_enum.none;
        save.guai.Add(new GUAI_save { guai_jineng = Guai_JiNeng_enum.分裂, hujia_leixing = ShuXing.风 });
        IOHelper.SetData("zhandou_save", save);
        SAVE back = (SAVE)IOHelper.GetData("zhandou_save", typeof(SAVE));
        // The none that was written comes back as 无.
        Assert.Equal(Guai_JiNeng_enum.无, back.gjn);
        Assert.Equal(ShuXing.风, back.guai[0].hujia_leixing);
    }

    [Fact]
    public void CHI_names_monsters_uniquely_and_starts_over_with_a_new_battle()
    {
        EngineHost.Reset();
        SceneKit.Add<GameData>(SceneKit.Obj("GameData"));
        CHI chi = CHI.Get_CHI;
        GuaiData boss = SceneKit.Add<GuaiData>(SceneKit.Obj("guai"));
        boss.chenghao = "老板";
        GuaiData guai = SceneKit.Add<GuaiData>(SceneKit.Obj("guai"));
        chi.ADD_Guaidata(boss);
        chi.ADD_Guaidata(guai);
        // A monster titled 老板 gets a name that starts with BOSS before the '|'.
        Assert.Equal("BOSS", boss.name.Split('|')[0]);
        Assert.NotEqual(boss.name, guai.name);
        Assert.Same(guai, chi.GetChi_Guaidata(guai.gameObject));
        chi.Remove_Guaidata(guai);
        Assert.Null(chi.GetChi_Guaidata(guai.gameObject));
        Assert.Same(chi, CHI.Get_CHI);

        // A second GameData makes Get_CHI hand out a new, empty registry.
        SceneKit.Add<GameData>(SceneKit.Obj("GameData"));
        Assert.NotSame(chi, CHI.Get_CHI);
        Assert.Empty(CHI.Get_CHI.CHI_MapGuaidata);
    }
}
