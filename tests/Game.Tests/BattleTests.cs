using System.Linq;
using UnityEngine;
using Xunit;

// A battle started as the host starts it - waves, monsters on the path, missions and defeat.
public class BattleTests
{
    static GuaiData[] Live()
    {
        return CHI.Get_CHI.CHI_MapGuaidata.Values.ToArray();
    }

    static Vector3 At(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    [Fact]
    public void Start_button_runs_the_waves_and_monsters_walk_from_the_spawn_point()
    {
        GameData gd = TestWorld.Battle();
        UI_Top top = gd.ui_top;
        Assert.Equal("铜币 250", top.text_money.text);
        Assert.Equal("怪物 0/40", top.text_guai.text);
        // Before the start the countdown runs out, but no wave comes.
        EngineHost.Frames(200);
        Assert.Equal(0, gd.gamechuguai.now_bo);
        Assert.Empty(Live());

        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => Live().Length > 0));
        // The first wave pays no reward; the monster appears on the spawn marker.
        Assert.Equal(1, gd.gamechuguai.now_bo);
        Assert.Equal("第 1 波", top.text_bo.text);
        Assert.Equal(250, gd.money);
        GuaiData guai = Live()[0];
        Assert.True(Vector3.Distance(At("LuBiao_00"), guai.transform.position) < 0.5f);
        Assert.StartsWith("Guai|", guai.name);
        EngineHost.Frame();
        Assert.Equal(At("LuBiao_01"), guai.guaigo.now_go);

        // It reaches the next marker, which sends it on along the loop.
        Assert.True(TestWorld.RunUntil(() => guai.guaigo.now_go == At("LuBiao_02"), 400));
        Assert.True(Vector3.Distance(At("LuBiao_01"), guai.transform.position) < 3);

        // The whole wave is counted; the second wave pays for the first: 12 and a quarter.
        Assert.True(TestWorld.RunUntil(() => gd.gamechuguai.now_bo == 2));
        Assert.Equal(10, gd.nowGuai);
        Assert.Equal(10, Live().Length);
        Assert.Equal(265, gd.money);
        Assert.Equal("铜币 265", top.text_money.text);
        Assert.StartsWith("怪物 10/", top.text_guai.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Defeat_is_declared_when_the_live_monsters_reach_the_failure_limit()
    {
        // The limit of the level (40 on difficulty 0) plus guaimax: 3.
        GameData gd = TestWorld.Battle(0, () => TD_static.guaimax = -37);
        Assert.Equal(3, gd.gamevictory.shibai);
        TestWorld.Click("Button_start");
        Assert.True(TestWorld.RunUntil(() => Live().Length == 3));
        Assert.False(gd.Game_stop);
        Assert.Equal(1f, Time.timeScale);

        // The check sees the count before the fourth monster joins it.
        Assert.True(TestWorld.RunUntil(() => gd.Game_stop, 100));
        Assert.Equal(4, gd.nowGuai);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("失败", gd.gamevictory.text_jieguo.text);
        Assert.Equal("游戏失败", gd.ui_top.text_tishi.text);

        // The game stands still: no more monsters, nobody walks.
        Vector3 p = Live()[0].transform.position;
        EngineHost.Frames(200);
        Assert.Equal(4, Live().Length);
        Assert.Equal(p, Live()[0].transform.position);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Missions_complete_on_their_wave_and_on_the_boss_kill()
    {
        GameData gd = TestWorld.Battle();
        Game_Victory vic = gd.gamevictory;
        Assert.Equal("坚持到第10波", vic.text_renwu1.text);
        // A battle that stands at wave 8, as a resumed one would.
        gd.gamechuguai.now_bo = 8;
        TestWorld.Click("Button_start");

        // Wave 9 ends: the wave-10 mission is not done yet.
        Assert.True(TestWorld.RunUntil(() => gd.gamechuguai.now_bo == 9 && !gd.gamechuguai.chuguai_ing));
        Assert.False(vic.renwu[0].IS_wancheng);

        // Wave 10 is the boss wave; when it has spawned, mission 1 is complete.
        Assert.True(TestWorld.RunUntil(() => gd.gamechuguai.now_bo == 10 && !gd.gamechuguai.chuguai_ing));
        Assert.True(vic.renwu[0].IS_wancheng);
        Assert.Equal("坚持到第10波 (完成)", vic.text_renwu1.text);
        Assert.False(vic.renwu[1].IS_wancheng);
        Assert.False(vic.renwu[2].IS_wancheng);

        // Killing the boss of wave 10 completes the boss mission and raises the limit by 5.
        GuaiData boss = Live().Single(g => g.chenghao == "老板");
        Assert.StartsWith("BOSS|", boss.name);
        int money = gd.money, shibai = vic.shibai;
        boss.siwang(gd.Ta[Scene1.TaQiang].GetComponent<TaData>());
        EngineHost.Frame();
        Assert.True(vic.renwu[2].IS_wancheng);
        Assert.False(vic.renwu[1].IS_wancheng);
        Assert.Equal(shibai + 5, vic.shibai);
        Assert.Equal(money + boss.money, gd.money);
        Assert.Null(CHI.Get_CHI.GetChi_Guaidata(boss.gameObject));
        Assert.True(boss == null);
        Assert.Empty(EngineHost.Errors);
    }
}
