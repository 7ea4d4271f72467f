using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Global battle and account state, research lookups and the damage rules.
/// </summary>
public static class TD_static
{
    // The encoding pair of the battle counters (value * zz1 + zz2). Set here, so it is never 0
    // before the first counter is written; Load_Game replaces it with the pair of the save.
    public static int zz1 = 6;
    public static int zz2 = 5;
    public static bool IS_load;
    public static int nandu;
    public static List<GK> static_gk;
    public static GAMEDATASAVE static_GAMEDATASAVE = new GAMEDATASAVE();
    public static HuiYuan hy = new HuiYuan();
    // The key of the account save; landing sets it, "GAMEDATASAVE" is the offline one.
    public static string gameid = "GAMEDATASAVE";
    public static string game_banben;
    public static float chuguai_cd;
    public static int chushijin;
    public static int chushirenkou;
    public static int guaimax;
    public static int guai_shu_chuguai;
    public static bool Static_duoguai;
    public static int static_duoguai_nd;
    public static bool GongJi;
    public static int GG_J;
    public static int GG_Y;
    public static int Day_J;
    // Levels of the five battle skills (0: the button stays hidden).
    public static int jili;
    public static int guwu;
    public static int chengzhang;
    public static int tounao;
    public static int fanwei;
    // Set by the host while the pointer is over the UI.
    public static bool ui_on;

    // Server-tuned growth of monster hp and armour, as landing stored them from gamedata.xml.
    public static float WEB_HP
    {
        get { return PlayerPrefs.GetFloat("WEB_HP"); }
    }
    public static float WEB_JIA
    {
        get { return PlayerPrefs.GetFloat("WEB_JIA"); }
    }

    /// <summary>
    /// Reads the account save of gameid; without one the player starts a new save.
    /// </summary>
    public static void Load_GAMESAVEDATA()
    {
        static_GAMEDATASAVE = IOHelper.GetData(gameid, typeof(GAMEDATASAVE)) as GAMEDATASAVE;
        if (static_GAMEDATASAVE == null)
        {
            static_GAMEDATASAVE = new GAMEDATASAVE();
            static_GAMEDATASAVE.user_id = gameid;
        }
    }
    public static void Save_GAMEDATASAVE()
    {
        IOHelper.SetData(gameid, static_GAMEDATASAVE);
    }
    public static bool IsUi()
    {
        return ui_on;
    }
    // Channel switch: this build always takes the SDK path.
    public static bool qdh()
    {
        return false;
    }
    /// <summary>
    /// True with a chance of jilv percent: Is_JiLv(10) is 10%.
    /// </summary>
    public static bool Is_JiLv(int jilv)
    {
        return Random.Range(0, 100) < jilv;
    }

    //---------------------↓科技 (research levels of the account save)
    public static int Keji(string name)
    {
        List<keji> kejishu = static_GAMEDATASAVE.kejishu;
        for (int i = 0; i < kejishu.Count; i++)
        {
            if (kejishu[i].name == name)
            {
                return kejishu[i].nowji;
            }
        }
        return 0;
    }
    public static int GH_GJ(string name)
    {
        return Keji(name);
    }
    // The class lookups read the entry "<class>-<research>", e.g. "电-特殊强化".
    public static int ZhongJi(TA_FL fl)
    {
        return Keji(fl + "-终极技能");
    }
    public static int teshu(TA_FL fl)
    {
        return Keji(fl + "-特殊强化");
    }
    public static int ta_maxdengji(TA_FL fl)
    {
        return Keji(fl + "-最大等级");
    }
    // Multipliers: 1 plus 1% per level.
    public static float ta_Gongji(TA_FL fl)
    {
        return 1 + Keji(fl + "-攻击强化") * 0.01f;
    }
    public static float zhihui(TA_FL fl)
    {
        return 1 + Keji(fl + "-智慧强化") * 0.01f;
    }
    public static float jingyanbeilv(TA_FL fl)
    {
        return 1 + Keji(fl + "-经验倍率") * 0.01f;
    }
    // A fraction (1% per level); keji_ta adds 1 itself.
    public static float fuzhu_fanwei(TA_FL fl)
    {
        return Keji(fl + "-辅助范围") * 0.01f;
    }

    /// <summary>
    /// Experience needed at a level: 100 * (level + 1)^2, e.g. 400 at level 1, 10000 at level 9.
    /// </summary>
    public static long jingyan(int dengji)
    {
        return 100L * (dengji + 1) * (dengji + 1);
    }

    //---------------------↓伤害
    /// <summary>
    /// Damage after armour, then the element matchup. Each point of armour cuts damage as
    /// 100 / (100 + armour): 100 armour halves it. Armour at 0 or below takes nothing off.
    /// </summary>
    public static long hujia_jisuan_shanghai(ShuXing hujia_leixing, int hujia, ShuXing gongji_shuxing, long shanghai)
    {
        if (hujia > 0)
        {
            shanghai = shanghai * 100 / (100 + hujia);
        }
        return zhenshi_shanghai(hujia_leixing, gongji_shuxing, shanghai);
    }
    /// <summary>
    /// True damage: the element matchup only.
    /// </summary>
    public static long zhenshi_shanghai(ShuXing hujia_leixing, ShuXing gongji_shuxing, long shanghai)
    {
        return shanghai * kezhi(hujia_leixing, gongji_shuxing) / 100;
    }
    /// <summary>
    /// Element matchup in percent. Each element beats the next one in the enum's order:
    /// 地 beats 水, 水 beats 火, 火 beats 风, 风 beats 地 (150%); the other way round 75%. The
    /// opposite pairs (地/火, 水/风, the ones the swap marker exchanges) stay at 100%.
    /// </summary>
    static int kezhi(ShuXing hujia_leixing, ShuXing gongji_shuxing)
    {
        if ((int)hujia_leixing == ((int)gongji_shuxing + 1) % 4)
        {
            return 150;
        }
        if ((int)gongji_shuxing == ((int)hujia_leixing + 1) % 4)
        {
            return 75;
        }
        return 100;
    }
}
