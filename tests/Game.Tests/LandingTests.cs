/*
 * Drives the start screen (the landing component) through an in-process HTTP server, which the
 * tests load by reflection from the GameServer assembly. Server() starts that server once per
 * process, and its base URL sits in the static field server, shared by every test. Start resets
 * the engine host, then sets the WWW_HOST and GAME_USER_ID environment variables and the platform,
 * signs out, registers scenes 0 and 1 and loads scene 0. Ask posts straight to gamesave.php,
 * either to seed a server save or to read one back. Click fires a button and advances frames, and
 * Dispose clears the platform and environment state after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using game;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The start screen (landing) against the game server stand-in, run in this process on a free port.
public class LandingTests : IDisposable
{
    /// <summary>
    /// Null until the first Server() call; after that it holds the base URL and also marks the
    /// server as started.
    /// </summary>
    static string server;
    static readonly HttpClient http = new HttpClient();

    // Starts the server once (its Main on a background thread) with a fresh data folder.
    static void Server()
    {
        // Only the first call starts a server; later calls just set WWW_HOST again, because
        // Dispose clears it and the notice test points it at a dead port.
        if (server == null)
        {
            // Port 0 lets the OS pick a free port; the listener is stopped at once so the server
            // can bind that number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), "landing-tests-" + Guid.NewGuid().ToString("N"));
            // Main is looked up as a static non-public method of Program and is given the port and
            // a new temp data folder as its arguments.
            MethodInfo main = Assembly.Load("GameServer").GetType("Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // A background thread, so a running server does not keep the test process alive.
            new Thread(() => main.Invoke(null, new object[] { new[] { port.ToString(), data } })) { IsBackground = true }.Start();
            server = "http://127.0.0.1:" + port;
            // Polls the notice file up to 100 times, 50 ms apart (about 5 s), until the server
            // answers; if it never does, the loop ends quietly and the tests fail later.
            for (int i = 0; i < 100; i++)
            {
                try { http.GetStringAsync(server + "/KHD/gonggao.txt").Wait(); break; }
                catch (Exception) { Thread.Sleep(50); }
            }
        }
        Environment.SetEnvironmentVariable("WWW_HOST", server);
    }

    // gamesave.php as the game posts it.
    static string Ask(string uid, int lei, string save = null)
    {
        // In these tests lei 3 stores save and answers "save_ok", lei 1 returns the save time or
        // "null", and lei 2 returns the stored save text.
        Dictionary<string, string> f = new Dictionary<string, string> { ["uid"] = uid, ["lei"] = lei.ToString() };
        if (save != null) f["save"] = save;
        return http.PostAsync(server + "/KHD/gamesave.php", new FormUrlEncodedContent(f)).Result.Content.ReadAsStringAsync().Result;
    }

    // A save text as IOHelper.SetData writes it.
    static string Xml(GAMEDATASAVE s)
    {
        // Uses the same XmlSerializer as the game, so a string written here can be compared for
        // equality with what PlayerPrefs holds.
        StringWriter w = new StringWriter();
        new XmlSerializer(typeof(GAMEDATASAVE)).Serialize(w, s);
        return w.ToString();
    }

    // Scene 0 as the host program registers it, on a platform, signed out, with a user id for the SDK.
    static landing Start(RuntimePlatform platform, string uid, Action prefs = null)
    {
        EngineHost.Reset();
        Server();
        Application.SetPlatform(platform);
        Environment.SetEnvironmentVariable("GAME_USER_ID", uid);
        GameUser.getInstance().callFuncWithParam("logout", (List<GameParam>)null);
        // The prefs hook runs after sign-out and before scene 0 loads, so landing sees the seeded
        // local saves when it starts.
        prefs?.Invoke();
        EngineHost.RegisterScene(0, Scene0.Build);
        EngineHost.RegisterScene(1, () =>
        {
            // Scene 1 needs the level table and difficulty 0 in place before its objects are
            // built.
            TD_static.static_gk = Scene1.LevelTable();
            TD_static.nandu = 0;
            Scene1.Build();
        });
        SceneManager.LoadScene(0);
        // Scene 0 loads, then the async load of scene 1 reaches 0.9.
        EngineHost.Frames(4);
        return GameObject.Find("landing").GetComponent<landing>();
    }

    static void Click(string name)
    {
        // Invokes onClick directly instead of simulating a pointer; the two frames let the
        // coroutines and requests the click starts move forward.
        GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
        EngineHost.Frames(2);
    }

    public void Dispose()
    {
        Application.SetPlatform(RuntimePlatform.WindowsPlayer);
        Environment.SetEnvironmentVariable("GAME_USER_ID", null);
        Environment.SetEnvironmentVariable("WWW_HOST", null);
    }

    [Fact]
    public void The_start_screen_shows_version_device_notice_and_stores_the_network_parameters()
    {
        // Zeroed first, so the asserts below show the values came from the server and not from an
        // earlier test.
        TD_static.GG_J = TD_static.GG_Y = TD_static.Day_J = 0;
        landing l = Start(RuntimePlatform.WindowsPlayer, "p0");

        Assert.Equal(500, PlayerPrefs.GetInt("GG_J"));
        Assert.Equal(200, PlayerPrefs.GetInt("GG_Y"));
        Assert.Equal(1000, PlayerPrefs.GetInt("day_jin"));
        Assert.Equal(0, PlayerPrefs.GetInt("tanyu_pay"));
        Assert.True(PlayerPrefs.HasKey("tanyu_pay"));
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("WEB_HP"));
        Assert.Equal(0.1f, TD_static.WEB_HP);
        Assert.Equal(500, TD_static.GG_J);
        Assert.Equal(200, TD_static.GG_Y);
        Assert.Equal(1000, TD_static.Day_J);
        Assert.Equal("网络参数同步", l.loading_text.text);
        Assert.Equal(http.GetStringAsync(server + "/KHD/gonggao.txt").Result, l.gg.gonggao_text.text);
        Assert.Equal("游戏版本:1.0.0", l.banben_text.text);
        Assert.Equal("1.0.0", TD_static.game_banben);
        Assert.Equal("设备:" + SystemInfo.deviceUniqueIdentifier, l.SBM.text);

        // Without the server the notice board says so.
        Environment.SetEnvironmentVariable("WWW_HOST", "http://127.0.0.1:1");
        l.StartCoroutine(l.gg.gg());
        EngineHost.Frame();
        Assert.Equal("公告加载失败,请检查网络.", l.gg.gonggao_text.text);
    }

    [Fact]
    public void Signing_in_on_a_phone_shows_the_online_save_time()
    {
        landing l = Start(RuntimePlatform.Android, "p1");
        // Twenty frames for the sign-in state to settle; still signed out, so no save time shows.
        EngineHost.Frames(20);
        Assert.Equal("未登陆", l.denglu_text.text);
        Assert.Equal(string.Empty, l.save_time.text);

        Click("button_denglu");
        Assert.Equal("暂无存档", l.save_time.text);
        Assert.False(l.huifu_save.interactable);
        EngineHost.Frames(20);
        Assert.Equal("p1", l.denglu_text.text);

        // With a save on the server: signing out signs in again at once and reads its time.
        Assert.Equal("save_ok", Ask("p1", 3, "s"));
        Click("button_out_denglu");
        Assert.Equal(Ask("p1", 1), l.save_time.text);
        Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", l.save_time.text);
        Assert.True(l.huifu_save.interactable);
    }

    [Fact]
    public void Restore_overwrites_the_local_save_only_when_its_user_id_matches()
    {
        string mine = Xml(new GAMEDATASAVE { user_id = "p2", gamebi = 77 });
        // A local save stored under the user's own key, used to check whether restore replaced it.
        landing l = Start(RuntimePlatform.Android, "p2", () => PlayerPrefs.SetString("p2", "local"));
        Click("button_denglu");

        // Nothing on the server yet, so the local save stays.
        Click("button_huifu");
        Assert.Equal("暂无网络存档!!", l.loading_text.text);
        Assert.Equal("local", PlayerPrefs.GetString("p2"));

        // A server save with a different user_id is refused as faulty.
        Ask("p2", 3, Xml(new GAMEDATASAVE { user_id = "someone", gamebi = 77 }));
        Click("button_huifu");
        Assert.Equal("网络存档异常!!", l.loading_text.text);
        Assert.Equal("local", PlayerPrefs.GetString("p2"));

        Ask("p2", 3, mine);
        Click("button_huifu");
        Assert.Equal("网络存档已覆盖!!", l.loading_text.text);
        Assert.Equal(mine, PlayerPrefs.GetString("p2"));
        Assert.True(l.gamestart.interactable);
    }

    [Fact]
    public void Binding_an_old_save_uploads_it_unless_the_balances_exceed_the_records()
    {
        // Within the limits: gamebi 5900 is no more than zj_jinbi + 5000 = 6000, and keyanbi 50
        // equals zj_yinbi 50.
        string old = Xml(new GAMEDATASAVE { gamebi = 5900, zj_jinbi = 1000, keyanbi = 50, zj_yinbi = 50 });
        landing l = Start(RuntimePlatform.Android, "p3", () => PlayerPrefs.SetString("GAMEDATASAVE", old));
        Click("button_denglu");
        EngineHost.Frames(20);
        Assert.True(l.win_jcdcl.activeSelf);
        Assert.Contains("[p3]", l.text_jcdcl.text);

        Click("button_jcdcl");
        Assert.False(l.win_jcdcl.activeSelf);
        Assert.Equal("网络保存成功", l.loading_text.text);
        // After the upload the old key is removed and its text moves to JIU_CUNDANG.
        Assert.False(PlayerPrefs.HasKey("GAMEDATASAVE"));
        Assert.Equal(old, PlayerPrefs.GetString("JIU_CUNDANG"));
        // The uploaded save has been given the signed-in user's id.
        GAMEDATASAVE up = IOHelper.yz_save(Ask("p3", 2), typeof(GAMEDATASAVE)) as GAMEDATASAVE;
        Assert.Equal("p3", up.user_id);
        Assert.Equal(5900, up.gamebi);

        // More gold than the records allow (zj_jinbi + 5000): the anti-cheat rule refuses the upload.
        string bad = Xml(new GAMEDATASAVE { gamebi = 6001, zj_jinbi = 1000 });
        l = Start(RuntimePlatform.Android, "p4", () => PlayerPrefs.SetString("GAMEDATASAVE", bad));
        Click("button_denglu");
        EngineHost.Frames(20);
        Click("button_jcdcl");
        Assert.Equal("数据异常.", l.loading_text.text);
        // "null" from lei 1 means nothing was stored for p4.
        Assert.Equal("null", Ask("p4", 1));

        // So is more silver than recorded.
        l.wangluo_save(new GAMEDATASAVE { user_id = "p4", keyanbi = 1 });
        EngineHost.Frames(2);
        Assert.Equal("数据异常.", l.loading_text.text);
        Assert.Equal("null", Ask("p4", 1));

        // Closed without binding, the window stays closed.
        l = Start(RuntimePlatform.Android, "p6", () => PlayerPrefs.SetString("GAMEDATASAVE", old));
        Click("button_denglu");
        EngineHost.Frames(20);
        Click("win_jcdcl_guanbi");
        // Enough frames that a window reopening itself would show up.
        EngineHost.Frames(40);
        Assert.False(l.win_jcdcl.activeSelf);
    }

    [Fact]
    public void The_start_button_enters_the_battle_and_the_SDK_brings_it_back()
    {
        // On Windows the button enters at once and uses the local save key as the game id.
        Start(RuntimePlatform.WindowsPlayer, "p5");
        Click("button_go_game");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("GAMEDATASAVE", TD_static.gameid);

        // Phone, signed out, no earlier game: the button signs in first; then it enters as that user.
        Start(RuntimePlatform.Android, "p5");
        Click("button_go_game");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.True(GameUser.getInstance().isLogined());
        Click("button_go_game");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("p5", TD_static.gameid);
        // The user who entered is kept as the previous player.
        Assert.Equal("p5", PlayerPrefs.GetString("shangci"));

        // In battle GameData listens: sign-in as the same user stays, code 15 and logout go back to scene 0.
        GameObject gd = GameData.gamedata.gameObject;
        // A code 2 sign-in as the same user leaves the battle running.
        gd.SendMessage("UserExternalCall", "code=2&msg=login success");
        EngineHost.Frame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        gd.SendMessage("UserExternalCall", "code=15&msg=x");
        EngineHost.Frames(4);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Click("button_go_game");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        GameUser.getInstance().callFuncWithParam("logout", (List<GameParam>)null);
        EngineHost.Frame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Ads_are_limited_by_count_and_a_ten_minute_wait_and_none_can_be_shown()
    {
        EngineHost.Reset();
        // A limit of 2 uses; each SET call counts one in the GuangGao_1 pref until IS_GuangGao_1
        // turns false.
        GuangGao.GuangGao_1 = 2;
        Assert.True(GuangGao.IS_GuangGao_1);
        GuangGao.SET_GuangGao_1();
        Assert.True(GuangGao.IS_GuangGao_1);
        GuangGao.SET_GuangGao_1();
        Assert.False(GuangGao.IS_GuangGao_1);
        Assert.Equal(2, PlayerPrefs.GetInt("GuangGao_1"));

        Assert.True(GuangGao.IS_GuangGaoTime_2);
        GuangGao.SET_GuanggaoTime_2();
        Assert.False(GuangGao.IS_GuangGaoTime_2);
        // Eleven minutes ago, past the ten-minute wait, written in invariant-culture format.
        PlayerPrefs.SetString("GuangGaoTime_2", DateTime.Now.AddMinutes(-11).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.True(GuangGao.IS_GuangGaoTime_2);

        // The SDK stand-in has no ad to show.
        Assert.False(GuangGao.is_ads(1));
        // With no ad to show, the requested type is still recorded in GuangGao_Lei.
        GuangGao.guanggao(2);
        Assert.Equal(2, GuangGao.GuangGao_Lei);
    }
}
