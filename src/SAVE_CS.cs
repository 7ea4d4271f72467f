/*
 * Plain serializable records that hold a saved game: SAVE carries the session totals, wave and
 * difficulty state, plus lists of building, monster and tower records. Vectors are split into
 * separate float fields, and rotations into the four quaternion components x, y, z and w.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

[Serializable]
public class JianZhu_save
{
	public float positon_x;
	public float positon_y;
	public float positon_z;

	public float go_x;
	public float go_y;
	public float go_z;
}

[Serializable]
public class GUAI_save
{
	public int moxing;//怪物模型
					  //第一个
	public float positon_x;
	public float positon_y;
	public float positon_z;
	//第二个
	public float rotation_x;
	public float rotation_y;
	public float rotation_z;
	public float rotation_w;


	public float scale_x;
	public float scale_y;
	public float scale_z;


	public float now_go_x;
	public float now_go_y;
	public float now_go_z;

    public string chenghao;

    /// <summary>
    /// Health is stored as long, matching the long health values GameChuguai computes when
    /// spawning.
    /// </summary>
    public long Hp_max;
    public long Hp_now;

    public ShuXing hujia_leixing;
    public int Hujia;
    public int Mokang;

    public float max_speed;

    public int money;
    public int caidian;
    public int Renkou;

    public int shangkou;
    public Guai_JiNeng_enum guai_jineng;
}
[Serializable]
public class SAVE
{
	public string name;
	public int map;
	public int zz1;
	public int zz2;

	//玩家财富
	public int money;
	//存档属性
	public int huantong_cishu_now;
	public int tj_tongbi;
	public int tj_boss;
	public int bo;
	public int now_guai;
	public int die_guai;
	public int ta_renkou_max;
	public int ta_renkou_now;
	public int ta_renkou_goumai;
	public float Now_DianLiang;

	public int nandu;
	public float nandu_xishu;

	public bool duoguai;
	public int duoguai_nd;

	public Guai_JiNeng_enum gjn;

	/// <summary>
	/// Stored alongside chuguai_ing and game_start, the fields GameChuguai uses to decide whether
	/// to pick a new wave or keep spawning from the current group.
	/// </summary>
	public xiaobo now_xiaobo;
	public bool chuguai_ing;
	public bool game_start;

	public bool renwu1;
	public bool renwu2;
	public bool renwu3;

	public int shibai;
	//存储游戏进程
	public List<JianZhu_save> jianzhu = new List<JianZhu_save>();
	public List<GUAI_save> guai = new List<GUAI_save>();
	public List<TA_save> ta = new List<TA_save>();
	public List<int> gamekeji = new List<int>();
}
[Serializable]
public class TA_save
{
	public int moxing;//塔模型
	public int suoding;//锁定模式 1
	public float positon_x;
	public float positon_y;
	public float positon_z;
	//第二个
	public float rotation_x;
	public float rotation_y;
	public float rotation_z;
	public float rotation_w;

	//塔属性
	public int JICHU_gongJi;
	public float JICHU_sudu;
	public int JICHU_fanwei;
	public int JICHU_jineng;

	public int ZUEIHOU_gongji;
	public int ZUEIHOU_sudu;
	public int ZUEIHOU_fanwei;
	public int ZUEIHOU_jineng;
	//经验
	public float jingyan_beishu;
	public int zong_dengji;
	public int dengji;
	public long exp;
	public int biye;
	public List<jineng> sueiji = new List<jineng>();

	//技能槽
	public int SJD_Now;
	public int DNACANG_MAX;

	public float DNACANG_HUANDAN_sudu;
	public int Shadi;
	public int ShaBoss;
	public int mairu_money;
	public int maichu_money;
	public bool IS_YD;

	public int YD_on;
	public int diji_on;
}
