/*
 * Holds one wave's settings as plain serializable fields with no behaviour of their own, so they
 * can be stored and loaded as data.
 */
using System;

/// <summary>
/// One wave definition (小波).
/// </summary>
[Serializable]
public class xiaobo
{
    public string bo_name;
    public int guai_obj_on;
    public int guai_shuliang;
    public int now_guai_shuliang;
    public float cd;
    public int hp;
    public int money;
    public int jia;
    public int mokang;
    public ShuXing jia_lei;
    public float speed;
    public int renkou;
    public float daxiao;
}
