using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The core of a tower skill: which skill it is, the tower it belongs to and its parameter slots.
/// JiNeng.cs describes the skills, JiNeng.2.cs holds the setup helpers that xiaoguo calls.
/// </summary>
[System.Serializable]
public partial class JiNeng
{
    public TaData tadata;
    public jineng now_JINENG;
    public int[] jineng_int;
    public float[] jineng_float;
    public bool jineng_bool;

    Game_xkj game_xkj
    {
        get { return GameData.gamedata.game_xkj; }
    }

    public int[] INT
    {
        get { return jineng_int; }
    }

    public float[] FLOAT
    {
        get { return jineng_float; }
    }

    public bool BOOL
    {
        get { return jineng_bool; }
        set { jineng_bool = value; }
    }

    public jineng get_jineng
    {
        get { return now_JINENG; }
    }

    public void set_jineng(jineng jn, TaData ta)
    {
        now_JINENG = jn;
        tadata = ta;
    }

    public void xiaoguo(TaData ta, JN_SY sy)
    {
        tadata = ta;
    }

    public void zhudong()
    {
    }

    public Sprite get_jineng_tubiao()
    {
        return null;
    }

    public Color get_jineng_color()
    {
        return Color.white;
    }
}
