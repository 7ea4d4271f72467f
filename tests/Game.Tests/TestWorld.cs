// Shared test helper: starts a battle as the host program does (scene 1, after what the level choice sets).
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class TestWorld
{
    /// <summary>
    /// Resets the engine and the battle settings of TD_static, runs setup (settings a menu would
    /// change), then loads scene 1 with the host's level table and difficulty and runs its first frame.
    /// </summary>
    public static GameData Battle(int nandu = 0, Action setup = null)
    {
        EngineHost.Reset();
        UnityEngine.Random.InitState(1);
        TD_static.IS_load = false;
        TD_static.gameid = "GAMEDATASAVE";
        TD_static.static_GAMEDATASAVE = new GAMEDATASAVE();
        TD_static.hy = new HuiYuan();
        TD_static.GongJi = false;
        TD_static.chuguai_cd = 0;
        TD_static.chushijin = TD_static.chushirenkou = TD_static.guaimax = TD_static.guai_shu_chuguai = 0;
        TD_static.jili = TD_static.guwu = TD_static.chengzhang = TD_static.tounao = TD_static.fanwei = 0;
        setup?.Invoke();
        EngineHost.RegisterScene(1, () =>
        {
            TD_static.static_gk = Scene1.LevelTable();
            TD_static.nandu = nandu;
            Scene1.Build();
        });
        SceneManager.LoadScene(1);
        EngineHost.Frame();
        return GameData.gamedata;
    }

    /// <summary>
    /// The host's `click NAME`: the onClick of the active Button on that object (if interactable), then one frame.
    /// </summary>
    public static void Click(string name)
    {
        Button b = GameObject.Find(name).GetComponent<Button>();
        if (b.interactable)
        {
            b.onClick.Invoke();
        }
        EngineHost.Frame();
    }

    /// <summary>
    /// The host's `tap X Z`: read during the next frame; the panel it opens refreshes in the one after.
    /// </summary>
    public static void Tap(float x, float z)
    {
        Input.Tap(new Vector3(x, z, 0));
        EngineHost.Frames(2);
    }

    /// <summary>
    /// Plot i of the map's static building.
    /// </summary>
    public static DIJI Plot(int i)
    {
        return GameObject.Find("TA").GetComponent<JianZhu>().get_diji[i];
    }

    /// <summary>
    /// Builds the build panel's choice on a plot as a player does: tap the plot, press the choice twice.
    /// </summary>
    public static TaData Build(DIJI diji, int choice = 0)
    {
        Vector3 p = diji.transform.position;
        Tap(p.x, p.z);
        Click("jianzao_" + choice);
        Click("jianzao_" + choice);
        EngineHost.Frame();
        return diji.tadata;
    }

    public static TaData Build(int i, int choice = 0)
    {
        return Build(Plot(i), choice);
    }

    /// <summary>
    /// A monster made as CHUGUAIKOU makes one, at (x, z); it stands still unless given a speed.
    /// </summary>
    public static GuaiData Monster(float x, float z, long hp, ShuXing lei, int hujia, int money, float speed = 0)
    {
        GameData gd = GameData.gamedata;
        GuaiData g = gd.chu_GameObject(gd.Guai[0], new Vector3(x, 0, z), new Quaternion()).GetComponent<GuaiData>();
        gd.nowGuai += 1;
        g.new_guai_shezhi(hp, lei, hujia, 0, speed, 1, money, "测试怪-", Vector3.one, 0, Guai_JiNeng_enum.无);
        return g;
    }

    /// <summary>
    /// Runs frames until the condition holds (at most max frames); false if it never did.
    /// </summary>
    public static bool RunUntil(Func<bool> done, int max = 5000)
    {
        for (int i = 0; i < max && !done(); i++)
            EngineHost.Frame();
        return done();
    }
}
