using System.Linq;
using UnityEngine;
using Xunit;

// The special path markers (Guai_GO) and the monster abilities (Guai_JiNeng) on the host's map.
public class MarkerTests
{
    static Vector3 At(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    // A monster set up as GameChuguai sets one up: 1000 hp, armour 30, resistance 20, speed 6, Renkou 3, 15 coins.
    static GuaiData Spawn(Vector3 p, Guai_JiNeng_enum jn = Guai_JiNeng_enum.无, string ch = "小兵", ShuXing lei = ShuXing.地)
    {
        GuaiData g = CHI.Get_CHI.Instantiate_GuaiData(GameData.gamedata.Guai[0], p, Quaternion.identity);
        g.new_guai_shezhi(1000, lei, 30, 20, 6, 3, 15, ch, Vector3.one, 1, jn);
        return g;
    }

    // The monster walks onto the marker from 6 units away until the marker (or the one it lands on) sends it on.
    static void Pass(GuaiData g, string marker)
    {
        Vector3 m = At(marker);
        g.transform.position = m - new Vector3(0, 0, 6);
        g.guaigo.go_nextlubiao(m);
        Assert.True(TestWorld.RunUntil(() => g.guaigo.now_go != m, 200));
    }

    static GuaiData Passed(string marker, Guai_JiNeng_enum jn = Guai_JiNeng_enum.无, string ch = "小兵", ShuXing lei = ShuXing.地)
    {
        GuaiData g = Spawn(At(marker) - new Vector3(0, 0, 6), jn, ch, lei);
        Pass(g, marker);
        return g;
    }

    [Fact]
    public void A_portal_moves_the_monster_on_and_ChuanSongMen_lowers_the_failure_limit()
    {
        GameData gd = TestWorld.Battle();
        int shibai = gd.gamevictory.shibai;

        // ChuanSongMen: out at LuBiao_05, which sends it on to LuBiao_06; the limit drops by one.
        GuaiData g = Passed("Portal_0");
        Assert.True(Vector3.Distance(At("LuBiao_05"), g.transform.position) < 3);
        Assert.Equal(At("LuBiao_06"), g.guaigo.now_go);
        Assert.Equal(shibai - 1, gd.gamevictory.shibai);
        Assert.Equal("怪物容纳上限-1", gd.ui_top.text_tishi.text);

        // ChuanSongMen_1 only moves it: out at LuBiao_12, on to LuBiao_13.
        GuaiData h = Passed("Portal_1");
        Assert.True(Vector3.Distance(At("LuBiao_12"), h.transform.position) < 3);
        Assert.Equal(At("LuBiao_13"), h.guaigo.now_go);
        Assert.Equal(shibai - 1, gd.gamevictory.shibai);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_heal_marker_gives_30_percent_a_boss_6_capped_at_max()
    {
        TestWorld.Battle();
        GuaiData g = Spawn(At("LuBiao_01") - new Vector3(0, 0, 6));
        GuaiData boss = Spawn(At("LuBiao_01") - new Vector3(0, 0, 6), ch: "老板");
        GuaiData full = Spawn(At("LuBiao_01") - new Vector3(0, 0, 6));
        g.Hp_now = 100;
        boss.Hp_now = 100;
        full.Hp_now = 900;
        Pass(g, "LuBiao_01");
        Pass(boss, "LuBiao_01");
        Pass(full, "LuBiao_01");
        Assert.Equal(400, g.Hp_now);
        Assert.Equal(0.4f, g.xuetiao.tiao.fillAmount, 3);
        Assert.Equal(At("LuBiao_02"), g.guaigo.now_go);
        Assert.Equal(160, boss.Hp_now);
        Assert.Equal(1000, full.Hp_now);
        Assert.True(GameObject.Find("LuBiao_01").GetComponent<Animation>().isPlaying);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_armour_marker_adds_10_percent_plus_1_and_grows_the_monster_up_to_8()
    {
        TestWorld.Battle();
        GuaiData g = Passed("LuBiao_03");
        Assert.Equal(34, g.hujia_);
        Assert.Equal(23, g.mokang_);
        Assert.Equal(1.1f, g.transform.localScale.x, 3);
        Pass(g, "LuBiao_03");
        Assert.Equal(38, g.hujia_);
        Assert.Equal(26, g.mokang_);
        Assert.Equal(1.21f, g.transform.localScale.x, 3);

        // Past 8 the size is set back to 8; zero armour still grows by 1.
        GuaiData big = Spawn(At("LuBiao_03") - new Vector3(0, 0, 6));
        big.transform.localScale = new Vector3(8.5f, 8.5f, 8.5f);
        big.hujia_ = 0;
        Pass(big, "LuBiao_03");
        Assert.Equal(new Vector3(8, 8, 8), big.transform.localScale);
        Assert.Equal(1, big.hujia_);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Element_markers_swap_in_pairs_or_set_the_armour_type()
    {
        TestWorld.Battle();
        // SX_ZhuanHuan swaps 地<->火 and 水<->风.
        Assert.Equal(ShuXing.火, Passed("LuBiao_06", lei: ShuXing.地).hujia_leixing);
        Assert.Equal(ShuXing.地, Passed("LuBiao_06", lei: ShuXing.火).hujia_leixing);
        Assert.Equal(ShuXing.风, Passed("LuBiao_06", lei: ShuXing.水).hujia_leixing);
        GuaiData g = Passed("LuBiao_06", lei: ShuXing.风);
        Assert.Equal(ShuXing.水, g.hujia_leixing);
        Assert.Equal(Color.blue, g.xuetiao.tiao.color);
        // LuBiao_SX1..4 set 地, 火, 水, 风 whatever the type was.
        Assert.Equal(ShuXing.地, Passed("LuBiao_07", lei: ShuXing.风).hujia_leixing);
        Assert.Equal(ShuXing.火, Passed("LuBiao_10").hujia_leixing);
        Assert.Equal(ShuXing.水, Passed("LuBiao_11").hujia_leixing);
        Assert.Equal(ShuXing.风, Passed("LuBiao_13").hujia_leixing);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void The_bounty_marker_adds_coins_by_Renkou_ability_title_and_research_level()
    {
        GameData gd = TestWorld.Battle();
        Game_Keji keji = gd.game_keji.Single();
        Assert.Same(keji, GameObject.Find("LuBiao_09").GetComponent<LuBiao>().gamekeji);
        Assert.Equal(1, keji.keji_now);

        // Renkou 3 x 2 = 6, x 1.1 = 6, + 1 = 7.
        Assert.Equal(15 + 7, Passed("LuBiao_09").money);
        // 有钱人1: 22 coins; 6 x 1.5 = 9, x 1.1 = 9, + 1 = 10.
        Assert.Equal(22 + 10, Passed("LuBiao_09", Guai_JiNeng_enum.有钱人1).money);
        // A boss takes 3 x 4 = 12, x 1.1 = 13, + 1 = 14.
        Assert.Equal(15 + 14, Passed("LuBiao_09", ch: "老板").money);
        // Research level 2: 6 x 1.2 = 7, + 2 = 9.
        keji.keji_now = 2;
        Assert.Equal(15 + 9, Passed("LuBiao_09").money);

        // A tap on the bank shows its text and its research level.
        TestWorld.Tap(At("LuBiao_09").x, At("LuBiao_09").z);
        TISHIKUANG tishi = gd.gamectrl.TISHIKUANG;
        Assert.True(tishi.gameObject.activeSelf);
        Assert.Equal("银行", tishi.Text_biaoti.text);
        Assert.Equal("等级 2", tishi.Text_dengji.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void A_rolled_armour_ability_applies_on_spawn_and_shows_on_the_enemy_panel()
    {
        // Difficulty 2: the first monster of each three carries the wave's ability.
        GameData gd = TestWorld.Battle(2);
        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => gd.gamechuguai.now_bo == 1));
        gd.gamechuguai.gjn = Guai_JiNeng_enum.战甲;
        Assert.True(TestWorld.RunUntil(() => CHI.Get_CHI.CHI_MapGuaidata.Count == 4));
        GuaiData[] live = CHI.Get_CHI.CHI_MapGuaidata.Values.OrderBy(g => g.transform.position.x).ToArray();
        GuaiData plain = live[1], jia = live[0];
        Assert.Equal(Guai_JiNeng_enum.无, plain.guai_jineng.get_guai_jineng);
        Assert.Equal(Guai_JiNeng_enum.战甲, jia.guai_jineng.get_guai_jineng);
        Assert.Equal(2 * plain.hujia_, jia.hujia_);
        Assert.Equal(plain.mokang_, jia.mokang_);

        // Off the spawn marker, a tap on it opens the enemy panel.
        Assert.True(TestWorld.RunUntil(() => jia.transform.position.x > At("LuBiao_00").x + 5, 200));
        TestWorld.Tap(jia.transform.position.x, jia.transform.position.z);
        UI_Diren diren = gd.gamectrl.UI_DIREN;
        Assert.Same(jia, diren.guaidata);
        Assert.Equal("战甲：护甲*100%。", diren.Text_jineng.text);
        Assert.Contains("护甲" + jia.Hujia, diren.Text_hujia.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Magic_and_physical_immunity_last_past_the_spawn_reset()
    {
        TestWorld.Battle();
        Assert.Equal(6, Spawn(new Vector3(30, 0, 0), Guai_JiNeng_enum.魔免).momian);
        Assert.Equal(6, Spawn(new Vector3(30, 0, 0), Guai_JiNeng_enum.物免).wumian);
    }

    [Fact]
    public void The_shield_blocks_bullets_until_its_blocks_are_used_up()
    {
        TestWorld.Battle();
        // A boss gets ten times the blocks.
        GuaiData boss = Spawn(new Vector3(90, 0, 30), Guai_JiNeng_enum.大护罩, "老板");
        Assert.Equal(200, boss.fanghuzhao.gedang_now);

        // A machine-gun tower on the plot at (25, 20), a shielded monster standing in its range.
        TestWorld.Tap(25, 20);
        TestWorld.Click("jianzao_0");
        TestWorld.Click("jianzao_0");
        Assert.Single(CHI.Get_CHI.CHI_Tadata);
        GuaiData g = Spawn(new Vector3(25, 0, 5), Guai_JiNeng_enum.小护罩);
        Fangyuzhao f = g.fanghuzhao;
        Assert.True(g.IS_fanghuzhao);
        Assert.Equal("防护罩", f.name);
        Assert.Equal(10, f.gedang);
        Assert.Equal(10, f.gedang_now);

        // Each bullet that reaches it uses up one block and does no damage.
        Assert.True(TestWorld.RunUntil(() => f.gedang_now < 10, 500));
        Assert.True(TestWorld.RunUntil(() => f.gedang_now == 0 || g.Hp_now < g.Hp_max, 2000));
        Assert.Equal(0, f.gedang_now);
        Assert.Equal(g.Hp_max, g.Hp_now);
        // Then bullets hit.
        Assert.True(TestWorld.RunUntil(() => g.Hp_now < g.Hp_max, 500));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Split_makes_five_children_with_30_percent_hp_on_death()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = gd.Ta[Scene1.TaQiang].GetComponent<TaData>();
        GuaiData g = Spawn(new Vector3(30, 0, 0), Guai_JiNeng_enum.分裂);
        g.guaigo.go_nextlubiao(At("LuBiao_02"));
        EngineHost.Frame();
        Vector3 p = g.transform.position;

        g.zhenshi_shanghai(5000, ta);
        EngineHost.Frame();
        Assert.True(g == null);
        GuaiData[] kids = CHI.Get_CHI.CHI_MapGuaidata.Values.ToArray();
        Assert.Equal(5, kids.Length);
        foreach (GuaiData k in kids)
        {
            Assert.Equal("分裂小怪", k.chenghao);
            Assert.Equal(300, k.Hp_max);
            Assert.Equal(30, k.hujia_);
            Assert.Equal(Guai_JiNeng_enum.无, k.guai_jineng.get_guai_jineng);
            Assert.Equal(0.3f, k.transform.localScale.x, 3);
            Assert.Equal(At("LuBiao_02"), k.guaigo.now_go);
            Assert.True(Vector3.Distance(p, k.transform.position) < 1);
        }

        // A child does not split again.
        kids[0].zhenshi_shanghai(5000, ta);
        EngineHost.Frame();
        Assert.Equal(4, CHI.Get_CHI.CHI_MapGuaidata.Count);
        Assert.Empty(EngineHost.Errors);
    }

    // Of two healers killed in one frame, the second's heal passes over the first.
    [Fact]
    public void Dying_healers_heal_their_neighbours_also_when_both_die_in_one_frame()
    {
        GameData gd = TestWorld.Battle();
        TaData ta = gd.Ta[Scene1.TaQiang].GetComponent<TaData>();
        GuaiData a = Spawn(new Vector3(30, 0, 0), Guai_JiNeng_enum.生命恢复);
        GuaiData b = Spawn(new Vector3(32, 0, 0), Guai_JiNeng_enum.生命恢复);
        GuaiData c = Spawn(new Vector3(34, 0, 0));
        c.Hp_now = 100;

        a.zhenshi_shanghai(5000, ta);
        b.zhenshi_shanghai(5000, ta);
        EngineHost.Frame();
        Assert.True(a == null && b == null);
        // Each death heals 15% of the maximum.
        Assert.Equal(100 + 150 + 150, c.Hp_now);
        Assert.Empty(EngineHost.Errors);
    }
}
