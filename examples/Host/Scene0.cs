// Stand-in for the start scene file (build index 0): the landing screen, built in code. It holds what
// Unity's scene would: the landing object with its inspector values, its UI and the button wiring.
// Each Button object is named after the landing method it calls (click button_go_game, ...).
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class Scene0
{
    public static void Build()
    {
        GameObject root = Obj("landing");
        // Built inactive, so landing wakes once every field is set, as after a scene load.
        root.SetActive(false);
        landing l = Add<landing>(root);
        l.IS_SDK_START = false;
        l.banben = "1.0.0";

        // Sign-in button with its text.
        Button denglu = UiButton("button_denglu", root.transform, l.button_denglu);
        l.denglu_text = Add<Text>(Obj("denglu_text", denglu.transform));
        l.out_button = UiButton("button_out_denglu", root.transform, l.button_out_denglu);
        l.gamestart = UiButton("button_go_game", root.transform, l.button_go_game);
        l.start_game_text = Add<Text>(Obj("start_game_text", l.gamestart.transform));
        l.huifu_save = UiButton("button_huifu", root.transform, l.button_huifu);

        // The connection icon, turning while the start screen is up.
        Add<lianjie_ing_logo>(Obj("lianjie_ing_logo", root.transform));

        // Notice board.
        l.gg = Add<Gonggaoban>(Obj("gg", root.transform));
        FillUi(l.gg);

        // Windows, hidden until landing opens them; each has a close button (onClick: SetActive(false)).
        GameObject exit_win = Obj("exit_win", root.transform);
        l.exit_win = exit_win;
        UiButton("tui", exit_win.transform, l.tui);
        UiButton("exit_win_guanbi", exit_win.transform, () => exit_win.SetActive(false));
        exit_win.SetActive(false);
        GameObject win_jcdcl = Obj("win_jcdcl", root.transform);
        l.win_jcdcl = win_jcdcl;
        l.text_jcdcl = Add<Text>(Obj("text_jcdcl", win_jcdcl.transform));
        // Yes binds the old save and closes the window; the close button only closes it.
        Wire(UiButton("button_jcdcl", win_jcdcl.transform, l.button_jcdcl), () => win_jcdcl.SetActive(false));
        UiButton("win_jcdcl_guanbi", win_jcdcl.transform, () => win_jcdcl.SetActive(false));
        win_jcdcl.SetActive(false);
        l.SDK_START = Obj("SDK_START", root.transform);
        UiButton("SDKSTART_BUTTON", l.SDK_START.transform, l.SDKSTART_BUTTON);
        l.SDK_START.SetActive(false);

        // The rest: test, loading_text, load_image, SBM, save_time, save_xianshi, banben_text.
        FillUi(l);
        root.SetActive(true);
    }

    static Button UiButton(string name, Transform parent, System.Action onClick)
    {
        Button b = Add<Button>(Obj(name, parent));
        Wire(b, onClick);
        return b;
    }
}
