/*
 * Plain data holders for effect parameters. longjuanfeng.qk zeroes all four of its fields so an
 * instance can be reused, and yuansu_zhaohuan is filled through its constructor.
 */
using UnityEngine;

public class bing
{
    public float bing_time;
    public float bing_sh;
    public float sh_xishu;
    public bing() { }
}

public class longjuanfeng
{
    public int jilv;
    public float fanwei;
    public int gd_sh;
    public float xishu_sh;
    public longjuanfeng() { }
    public void qk()
    {
        jilv = 0;
        fanwei = 0;
        gd_sh = 0;
        xishu_sh = 0;
    }
}

public class yuansu_zhaohuan
{
    public int time;
    public TaData tadata;
    public ShuXing shuxing;
    public float gongji;
    public float gongsu;
    public int fanwei;
    public int sh;
    /// <summary>
    /// Argument order differs from field order: gs, fw and gj set gongsu, fanwei, then gongji.
    /// </summary>
    public yuansu_zhaohuan(TaData ta,ShuXing sx,float gs,int fw,float gj ,int t,int s)
    {
        tadata = ta;
        shuxing = sx;
        gongji = gj;
        gongsu = gs;
        fanwei = fw;
        time = t;
        sh = s;
    }
}
