/*
 * Static helpers for rewarded ads through the GameAds bridge. Two ad kinds each keep a use count
 * and a last-use time in PlayerPrefs: IS_GuangGao_n compares the count with the limit in
 * GuangGao_n, IS_GuangGaoTime_n allows a new ad ten minutes after the saved time, and the SET_
 * methods raise the count or save the time. guanggao records the requested kind in GuangGao_Lei
 * and asks GameAds to show it, and is_ads asks whether it can be shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using game;

public class GuangGao
{
    public static bool IS_GuangGao = false;
    public static bool IS_ads_load = false;
    public static bool IS_ads_jiangli = false;
    public static bool IS_ads_ok = false;

    public static int GuangGao_Lei = 0;
    public static int GuangGao_1;
    public static int GuangGao_2;
    /// <summary>
    /// Maps kinds 1 to 3 to placement strings; any other kind gives an empty string.
    /// </summary>
    private static string GuangGao_ID(int id)
    {
        string id_String = string.Empty;
        switch (id)
        {
            case 1:
                id_String = "AD_PLACEMENT_ID_1";
                break;
            case 2:
                id_String = "AD_PLACEMENT_ID_2";
                break;
            case 3:
                id_String = "AD_PLACEMENT_ID_3";
                break;
        }
        return id_String;
    }

    public static bool IS_GuangGao_1
    {
        get
        {
            // PlayerPrefs.GetInt gives 0 for a missing key, so with a limit of 3, counts 0, 1 and
            // 2 pass.
            if (PlayerPrefs.GetInt("GuangGao_1") < GuangGao_1)
            {
                return true;
            }
            return false;
        }
    }
    public static bool IS_GuangGaoTime_1
    {
        get
        {
            if (PlayerPrefs.HasKey("GuangGaoTime_1") == false)
            {
                return true;
            }
            // Parses the saved local time string, written and read in the invariant culture, so a
            // change of the device's culture does not break it.
            DateTime guanggao_time = System.Convert.ToDateTime(PlayerPrefs.GetString("GuangGaoTime_1"), System.Globalization.CultureInfo.InvariantCulture);
            // DateTime.Now is local time, so a change of clock or time zone shifts the ten-minute
            // wait.
            if (DateTime.Now > guanggao_time.AddMinutes(10))
            {
                return true;
            }
            return false;
        }
    }
    public static bool IS_GuangGao_2
    {
        get
        {
            if (PlayerPrefs.GetInt("GuangGao_2") < GuangGao_2)
            {
                return true;
            }
            return false;
        }
    }
    public static bool IS_GuangGaoTime_2
    {
        get
        {
            if (PlayerPrefs.HasKey("GuangGaoTime_2") == false)
            {
                return true;
            }
            DateTime guanggao_time = System.Convert.ToDateTime(PlayerPrefs.GetString("GuangGaoTime_2"), System.Globalization.CultureInfo.InvariantCulture);
            if (DateTime.Now > guanggao_time.AddMinutes(10))
            {
                return true;
            }
            return false;
        }
    }
    public static void SET_GuangGao_1()
    {
        int x = PlayerPrefs.GetInt("GuangGao_1") + 1;
        PlayerPrefs.SetInt("GuangGao_1", x);
    }
    public static void SET_GuangGao_2()
    {
        int x = PlayerPrefs.GetInt("GuangGao_2") + 1;
        PlayerPrefs.SetInt("GuangGao_2", x);
    }
    public static void SET_GuanggaoTime_1()
    {
        PlayerPrefs.SetString("GuangGaoTime_1", System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }
    public static void SET_GuanggaoTime_2()
    {
        PlayerPrefs.SetString("GuangGaoTime_2", System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }
    public static bool is_ads(int GG_lei)
    {
        GameParam param = new GameParam(GuangGao_ID(GG_lei));
        return GameAds.getInstance().callBoolFuncWithParam("couldShowAd", param);
    }
    /// <summary>
    /// GuangGao_Lei is set before the request, so code handling the ad result can tell which kind
    /// was shown.
    /// </summary>
    public static void guanggao(int GG_lei)
    {
        GuangGao_Lei = GG_lei;
        GameParam param = new GameParam(GuangGao_ID(GG_lei));
        GameAds.getInstance().callFuncWithParam("showAd", param);
    }
    public static void as_load()
    {
        // A preload is requested only while IS_ads_load is false.
        if (IS_ads_load == false)
        {
            GameAds.getInstance().callFuncWithParam("preloadAd", (List<GameParam>)null);
        }
    }
}
