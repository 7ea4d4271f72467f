using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Global battle and account state, research lookups and the damage rules.
/// </summary>
public static class TD_static
{
    public static int zz1;
    public static int zz2;
    public static bool IS_load;
    public static int nandu;
    public static List<GK> static_gk;
    public static GAMEDATASAVE static_GAMEDATASAVE;
    public static HuiYuan hy;
    public static string gameid;
    public static string game_banben;
    public static float chuguai_cd;
    public static int chushijin;
    public static int chushirenkou;
    public static int guaimax;
    public static int guai_shu_chuguai;
    public static float WEB_HP;
    public static float WEB_JIA;
    public static bool Static_duoguai;
    public static int static_duoguai_nd;
    public static bool GongJi;
    public static int GG_J;
    public static int GG_Y;
    public static int Day_J;
    public static int jili;
    public static int guwu;
    public static int chengzhang;
    public static int tounao;
    public static int fanwei;
    public static void Load_GAMESAVEDATA()
    {
        throw new System.NotImplementedException();
    }
    public static void Save_GAMEDATASAVE()
    {
        throw new System.NotImplementedException();
    }
    public static bool IsUi()
    {
        throw new System.NotImplementedException();
    }
    public static bool qdh()
    {
        throw new System.NotImplementedException();
    }
    public static bool Is_JiLv(int jilv)
    {
        throw new System.NotImplementedException();
    }
    public static int Keji(string name)
    {
        throw new System.NotImplementedException();
    }
    public static int GH_GJ(string name)
    {
        throw new System.NotImplementedException();
    }
    public static int ZhongJi(TA_FL fl)
    {
        throw new System.NotImplementedException();
    }
    public static int teshu(TA_FL fl)
    {
        throw new System.NotImplementedException();
    }
    public static float ta_Gongji(TA_FL fl)
    {
        throw new System.NotImplementedException();
    }
    public static float zhihui(TA_FL fl)
    {
        throw new System.NotImplementedException();
    }
    public static float fuzhu_fanwei(TA_FL fl)
    {
        throw new System.NotImplementedException();
    }
    public static int ta_maxdengji(TA_FL fl)
    {
        throw new System.NotImplementedException();
    }
    public static float jingyanbeilv(TA_FL fl)
    {
        throw new System.NotImplementedException();
    }
    public static long jingyan(int dengji)
    {
        throw new System.NotImplementedException();
    }
    public static long hujia_jisuan_shanghai(ShuXing hujia_leixing, int hujia, ShuXing gongji_shuxing, long shanghai)
    {
        throw new System.NotImplementedException();
    }
    public static long zhenshi_shanghai(ShuXing hujia_leixing, ShuXing gongji_shuxing, long shanghai)
    {
        throw new System.NotImplementedException();
    }
}
