using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Top bar of the battle: the counters of GameData, the wave, the countdown and a toast.
/// </summary>
public class UI_Top : MonoBehaviour
{
    /// <summary>
    /// Shown when the health-bar setting is off (GameData.new_shezhi).
    /// </summary>
    public GameObject xuetiao;

    public Text text_money;
    public Text text_guai;
    public Text text_sha;
    public Text text_renkou;
    public Text text_bo;
    public Text text_time;
    public Text text_dianliang;
    public Text text_huantong;
    public Text text_tishi;

    GameData gamedata { get { return GameData.gamedata; } }

    /// <summary>
    /// Money, live monsters against the failure limit, kills and population.
    /// </summary>
    public void ui_new()
    {
        ui_new_money();
        ui_new_nowguai();
        text_sha.text = "击杀 " + gamedata.dieGuai;
        text_renkou.text = "人口 " + gamedata.ta_renkou_now + "/" + gamedata.ta_renkou_max;
    }
    public void ui_new_money()
    {
        text_money.text = "铜币 " + gamedata.money;
    }
    public void ui_new_nowguai()
    {
        text_guai.text = "怪物 " + gamedata.nowGuai + "/" + gamedata.gamevictory.shibai;
    }
    public void ui_dianliang()
    {
        text_dianliang.text = "电量 " + (int)gamedata.Now_DianLiang + "/" + gamedata.Max_DianLiang;
    }
    public void huantong_ui()
    {
        text_huantong.text = "兑换 " + gamedata.huantong_cishu_now + "/" + gamedata.huantong_cishu_max;
    }
    public void uitext_bo(int bo)
    {
        text_bo.text = "第 " + bo + " 波";
    }
    public void uitext_new_time(string text)
    {
        text_time.text = text;
    }
    /// <summary>
    /// Toast: the latest message replaces the one before.
    /// </summary>
    public void top_tishi(string text, Color color)
    {
        text_tishi.text = text;
        text_tishi.color = color;
    }
}
