using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Missions (任务) of the level and the defeat check.
/// Mission types: 1 = wave reached, 2 = boss wave killed, 3 = total kills.
/// </summary>
public class Game_Victory : MonoBehaviour
{
    /// <summary>
    /// The three missions, filled by GameData from the level.
    /// </summary>
    public Victory[] renwu = new Victory[] { new Victory(), new Victory(), new Victory() };
    /// <summary>
    /// Failure limit: defeat once this many monsters are alive.
    /// </summary>
    public int shibai;

    public Text text_renwu1;
    public Text text_renwu2;
    public Text text_renwu3;
    public Text text_jieguo;

    public void renwuK_shezhi()
    {
        renwu_text(text_renwu1, renwu[0]);
        renwu_text(text_renwu2, renwu[1]);
        renwu_text(text_renwu3, renwu[2]);
    }
    void renwu_text(Text text, Victory v)
    {
        if (v.IS_wancheng)
        {
            text.text = v.RenWu_miaoshu + " (完成)";
            text.color = Color.green;
        }
        else
        {
            text.text = v.RenWu_miaoshu;
            text.color = Color.white;
        }
    }
    public void renwuwancheng(int i)
    {
        renwu[i].IS_wancheng = true;
        renwuK_shezhi();
        GameData.gamedata.ui_top.top_tishi("任务完成：" + renwu[i].RenWu_miaoshu, Color.green);
    }
    /// <summary>
    /// Defeat once the live monsters reach the failure limit: the game stops.
    /// </summary>
    public void shibai_jiancha(int nowguai)
    {
        if (nowguai < shibai)
        {
            return;
        }
        GameData.gamedata.Game_stop = true;
        Time.timeScale = 0;
        text_jieguo.text = "失败：怪物达到上限 " + shibai;
        text_jieguo.color = Color.red;
        GameData.gamedata.ui_top.top_tishi("游戏失败", Color.red);
    }
    /// <summary>
    /// 提交任务: a mission of this type is done when the value reaches its Bo.
    /// </summary>
    public void tijiaorenwu(int renwu_leixing, int shuzhi)
    {
        for (int i = 0; i < renwu.Length; i++)
        {
            if (!renwu[i].IS_wancheng && renwu[i].RenWu == renwu_leixing && shuzhi >= renwu[i].Bo)
            {
                renwuwancheng(i);
            }
        }
    }
}
