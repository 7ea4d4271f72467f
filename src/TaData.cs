/*
 * Holds every combat statistic of one tower and runs its firing loop. Base stats, percentage and
 * flat bonuses, timed aura buffs and per-skill parameters are combined by the zong_* properties
 * into final attack, speed, range and ammo figures. Several core values are stored as
 * value*zz1+zz2 in backing fields, with zz1 and zz2 shared through TD_static, and are decoded on
 * every read. Start registers the tower, seeds base stats and calls NEW, which zeroes all bonuses
 * and has each JiNeng in sueiji and beidong reapply itself. FixedUpdate reloads, fires at the
 * radar's target, applies pending experience and, every NEW_TIME_GO seconds, clears the caches,
 * expires buffs, runs the electricity skills and triggers timed skills.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class TaData : MonoBehaviour
{
    /// <summary>
    /// Passive skills. NEW and GuangHuan call xiaoguo on each entry after the sueiji entries.
    /// Start, ZJJN and Xing_JN append to this list.
    /// </summary>
    [SerializeField]
    public List<JiNeng> beidong = new List<JiNeng> ();

    /// <summary>
    /// Second skill list. NEW and GuangHuan run these entries before the beidong entries.
    /// </summary>
    [SerializeField]
    public List<JiNeng> sueiji = new List<JiNeng> ();
    /// <summary>
    /// Cached transform, used as the parent of the cooldown bar that Start creates.
    /// </summary>
    Transform tran;
    /// <summary>
    /// 模型的DPS，用来计算在不同防御下的血量
    /// </summary>
    public int dps;
    /// <summary>
    /// 现在模型出生的等级，用来计算此时模型的战力
    /// </summary>
    public int moxing;
    /// <summary>
    /// 炮台类型，用来计算模型HP，范围，桥上攻击
    /// </summary>
    public TA_FL ta_fl;
    /// <summary>
    /// 炮台种族
    /// </summary>
    public int fenzhi;
    /// <summary>
    /// 炮台名字
    /// </summary>
    public string ta_name;
    /// <summary>
    /// 等级（阵资）
    /// </summary>
    public int ta_lv;
    public int suoding;
    public ShuXing shuxing;
    /// <summary>
    /// Serialized base attack in plain form. Start copies it into the encoded jichu_gongji2, so a
    /// later change here has no effect until it is copied again.
    /// </summary>
    public int JICHU_gongJi;
    /// <summary>
    /// Base attack as the stat formulas see it. The setter stores value*zz1+zz2 in jichu_gongji2_;
    /// the getter decodes with (stored-zz2)/zz1 and then adds x_gj. With zz1 3, zz2 7 and x_gj 5,
    /// setting 100 stores 307, and reading gives 100+5=105. The value read back includes x_gj, but
    /// the value written must not.
    /// </summary>
    public int jichu_gongji2
    {
        get
        {
            return(jichu_gongji2_-zz2)/zz1+x_gj;
        }
        set
        {
            jichu_gongji2_=value*zz1+zz2;
        }
    }
    private int jichu_gongji2_;
    /// <summary>
    /// 攻击力
    /// </summary>
    public int ZUEIHOU_gongji
    {
        // Percentage attack bonus, decoded like jichu_gongji2 but with no flat term added.
        // zong_Gongji applies it as ZUEIHOU_gongji*0.01*jichu_gongji2, so a value of 50 adds half
        // of the base attack.
        get
        {
            return (ZUEIHOU_gongji_-zz2)/zz1;
        }
        set
        {
            ZUEIHOU_gongji_=value*zz1+zz2;
        }
    }
    /// <summary>
    /// Public and serialized so the inspector value is kept. Awake passes it back through the
    /// ZUEIHOU_gongji setter, which turns the plain number into its encoded form. After Awake,
    /// reading this field directly gives the encoded number, not the percentage.
    /// </summary>
    public int ZUEIHOU_gongji_;
    /// <summary>
    /// Flat attack bonus. NEW sets it to 0, and the skills' xiaoguo calls rebuild it.
    /// </summary>
    public int JIACHENG_gongji;
    /// <summary>
    /// Aura attack bonus, kept while Guanghuan_gongji_time is positive. Thread_JISHI lowers that
    /// time by NEW_TIME_GO*UI_BIANSU.SU per tick and clears both fields once the time is no longer
    /// positive.
    /// </summary>
    public int Guanghuan_gongji;
    public float Guanghuan_gongji_time;
    /// <summary>
    /// Base attack speed in plain form. Start and yuansu_shezhi copy it into jichu_sudu2.
    /// </summary>
    public float JICHU_sudu;
    /// <summary>
    /// Encoded like jichu_gongji2, but in float arithmetic, so the decode divides exactly rather
    /// than truncating. The getter adds x_gs.
    /// </summary>
    public float jichu_sudu2
    {
        get
        {
            return(jichu_sudu2_-zz2)/zz1+x_gs;
        }
        set
        {
            jichu_sudu2_=value*zz1+zz2;
        }
    }
    private float jichu_sudu2_;
    /// <summary>
    /// 攻击速度
    /// </summary>
    public int ZUEIHOU_sudu
    {
        // Percentage speed bonus. It is an int and is decoded with integer division, like the
        // attack percentage.
        get
        {
            return (ZUEIHOU_sudu_-zz2)/zz1;
        }
        set
        {
            ZUEIHOU_sudu_=value*zz1+zz2;
        }
    }
    /// <summary>
    /// Holds the inspector value until Awake re-encodes it, in the same way as ZUEIHOU_gongji_.
    /// </summary>
    public int ZUEIHOU_sudu_;
    /// <summary>
    /// Flat speed bonus, reset by NEW.
    /// </summary>
    public float JIACHENG_sudu;
    public float Guanghuan_sudu;
    public float Guanghuan_sudu_time;
    /// <summary>
    /// Base range in plain form. Start and yuansu_shezhi copy it into jichu_fanwei2.
    /// </summary>
    public int JICHU_fanwei;
    /// <summary>
    /// Encoded base range. The getter adds x_fw.
    /// </summary>
    public int jichu_fanwei2
    {
        get
        {
            return(jichu_fanwei2_-zz2)/zz1+x_fw;
        }
        set
        {
            jichu_fanwei2_=value*zz1+zz2;
        }
    }
    private int jichu_fanwei2_;
    /// <summary>
    /// 攻击范围
    /// </summary>
    public int ZUEIHOU_fanwei
    {
        // Percentage range bonus, decoded with integer division.
        get
        {
            return (ZUEIHOU_fanwei_-zz2)/zz1;
        }
        set
        {
            ZUEIHOU_fanwei_=value*zz1+zz2;
        }
    }
    /// <summary>
    /// Re-encoded in Awake, like the other ZUEIHOU backing fields.
    /// </summary>
    public int ZUEIHOU_fanwei_;
    /// <summary>
    /// 攻击范围
    /// </summary>
    public int JIACHENG_fanwei;
    /// <summary>
    /// Aura range bonus. It has its own countdown in Guanghuan_fanwei_time.
    /// </summary>
    public int Guanghuan_fanwei;
    public float Guanghuan_fanwei_time;
    /// <summary>
    /// Plain base value behind zong_jineng. Start copies it into jichu_jineng2.
    /// </summary>
    public int JICHU_jineng;
    /// <summary>
    /// Encoded like jichu_gongji2. The getter adds x_zh.
    /// </summary>
    public int jichu_jineng2
    {
        get
        {
            return(jichu_jineng2_-zz2)/zz1+x_zh;
        }
        set
        {
            jichu_jineng2_=value*zz1+zz2;
        }
    }
    private int jichu_jineng2_;
    public int ZUEIHOU_jineng
    {
        // Percentage bonus to zong_jineng, decoded with integer division.
        get
        {
            return (ZUEIHOU_jineng_-zz2)/zz1;
        }
        set
        {
            ZUEIHOU_jineng_=value*zz1+zz2;
        }
    }
    /// <summary>
    /// Re-encoded in Awake from its serialized plain value.
    /// </summary>
    public int ZUEIHOU_jineng_;
    public int JIACHENG_jineng;
    public int Guanghuan_jineng;
    public float Guanghuan_jineng_time;
    /// <summary>
    /// 穿透额度 固定值
    /// </summary>
    public int JIACHENG_Po_jia;
    /// <summary>
    /// 暴击伤害 百分比
    /// </summary>
    public float JIACHENG_B_shang;
    /// <summary>
    /// 暴击率
    /// </summary>
    public int JIACHENG_B_lv;
    /// <summary>
    /// 特效段机  持续时间
    /// </summary>
    public int Texiao_duenji;
    /// <summary>
    /// Base magazine size. zong_dancangmax adds the bonuses to it, and danjia refills DANCANG to
    /// that total.
    /// </summary>
    public int DNACANG_MAX;
    /// <summary>
    /// 弹容量加成
    /// </summary>
    public int JIACHENG_DNACANG_MAX;
    /// <summary>
    /// 现在的弹药量
    /// </summary>
    public int DANCANG;
    /// <summary>
    /// 弹药换弹速度
    /// </summary>
    public float DNACANG_HUANDAN_sudu;
    /// <summary>
    /// 换弹速度加成
    /// </summary>
    public float JIACHENG_DNACANG_HUANDAN_sudu;
    /// <summary>
    /// Aura bonus to reload speed. zong_huandansudu adds it directly, and Thread_JISHI clears it
    /// when Guanghuan_chongneng_time runs out.
    /// </summary>
    public float Guanghuan_chongneng;
    public float Guanghuan_chongneng_time;
    /// <summary>
    /// 攻击目标数量加成
    /// </summary>
    public int JIACHENG_GongJiMuBiaoShu;
    /// <summary>
    /// 弹夹未占用的空间是否产生额外伤害机率
    /// </summary>
    public int texiao_tanshe;
    /// <summary>
    /// Multiplier on the level threshold. JingYan raises the level when exp reaches
    /// TD_static.jingyan(dengji)*jingyan_beishu.
    /// </summary>
    public float jingyan_beishu;
    /// <summary>
    /// Encoded level, read and written through dengji. Awake sets dengji to 0, so any serialized
    /// value here is overwritten.
    /// </summary>
    public int dengji_;
    /// <summary>
    /// 升级经验池
    /// </summary>
    public long exp;
    /// <summary>
    /// 经验倍率加成
    /// </summary>
    public float jingyan_jiacheng;
    /// <summary>
    /// Flat bonus to the level cap. NEW resets it, and zong_maxdengji adds it in.
    /// </summary>
    public int JIACHENG_MAXDENGJI;
    /// <summary>
    /// JingYan raises this by one on every level-up. ZJJN requires it to reach 300.
    /// </summary>
    public int zong_dengji;
    /// <summary>
    /// Added to SJD_Now on each level-up in JingYan.
    /// </summary>
    public int SJD_MJ;
    /// <summary>
    /// When this list is empty at max level, JingYan also shows the second star marker on the
    /// cooldown bar.
    /// </summary>
    public List<int> Upgrade_weapons;
    public int renkou;
    public int mairu_money;
    public int maichu_money;
    /// <summary>
    /// 目标范围
    /// </summary>
    public LeiDa leida;
    /// <summary>
    /// 子弹类型
    /// </summary>
    public zidan_leixing zidan_no;
    /// <summary>
    /// 狂暴后子弹类型
    /// </summary>
    public zidan_leixing B_zidan_no;
    /// <summary>
    /// 子弹效果类型
    /// </summary>
    public zidan_xiaoguo xiaoguo_no;
    /// <summary>
    /// 狂暴后子弹效果类型
    /// </summary>
    public zidan_xiaoguo B_xiaoguo_no;
    /// <summary>
    /// The JiNeng slots from here on are NonSerialized and start null. Each accessor property that
    /// reads a slot returns 0 or false while the slot is empty.
    /// </summary>
    [System.NonSerialized]
    public JiNeng ZS_RD;
    [System.NonSerialized]
    public JiNeng ZS_XR;
    [System.NonSerialized]
    public JiNeng ZS_XF;
    [System.NonSerialized]
    public JiNeng ZS_HJ;
    [System.NonSerialized]
    public JiNeng ZS_MK;
    /// <summary>
    /// Muzzle effect selector. kaihuo spawns the default muzzle effect only while this equals
    /// TeXiao.无.
    /// </summary>
    public TeXiao Kaihuo_texiao;
    /// <summary>
    /// Parameter holders for the poison and ice effects. NEW zeroes their damage and duration
    /// fields before the skills rebuild them.
    /// </summary>
    public du TeXiao_Du;
    public bing TeXiao_Bing;
    [System.NonSerialized]
    public JiNeng huo;
    [System.NonSerialized]
    public JiNeng zhuanquan;
    [System.NonSerialized]
    public JiNeng sougua;
    /// <summary>
    /// shejichufa_qian reads its trigger chance (jilv) and its fanwei. NEW clears it through qk.
    /// </summary>
    public longjuanfeng texiao_longjuanfeng;
    [System.NonSerialized]
    public JiNeng lianshe;
    [System.NonSerialized]
    public JiNeng ranshao;
    [System.NonSerialized]
    public JiNeng hailiang;
    [System.NonSerialized]
    public JiNeng guafeng;
    [System.NonSerialized]
    public JiNeng dadi;
    [System.NonSerialized]
    public JiNeng fennu;
    [System.NonSerialized]
    public JiNeng sueijia;
    [System.NonSerialized]
    public JiNeng poduen;
    [System.NonSerialized]
    public JiNeng she;
    [System.NonSerialized]
    public JiNeng zhisi;
    [System.NonSerialized]
    public JiNeng shangkou;
    /// <summary>
    /// OnDestroy removes this object from GameData's bo_money_xs list.
    /// </summary>
    public lixi texiao_lixi;
    [System.NonSerialized]
    public JiNeng huoyanxianji;
    [System.NonSerialized]
    public JiNeng dongjie;
    [System.NonSerialized]
    public JiNeng silie;
    /// <summary>
    /// The tower that spawned this elemental tower, set by yuansu_shezhi. While it is set,
    /// zong_Gongji derives attack from the creator's zong_jineng, and JingYan passes experience on
    /// to the creator.
    /// </summary>
    public TaData yuansu_tadata;
    /// <summary>
    /// Share of the creator's zong_jineng used as this elemental tower's attack.
    /// </summary>
    public float yuansu_gj_xs;
    /// <summary>
    /// Elemental countdown. Thread_JISHI lowers it on each tick, and JISHI destroys the object once
    /// it is below zero.
    /// </summary>
    public int yuansu_time;
    /// <summary>
    /// While true, Thread_JISHI does not lower yuansu_time. yuansu_shezhi sets it to false.
    /// </summary>
    public bool IS_yuansu_time;
    [System.NonSerialized]
    public JiNeng huoyuansu;
    [System.NonSerialized]
    public JiNeng shueiyuansu;
    [System.NonSerialized]
    public JiNeng fengyuansu;
    [System.NonSerialized]
    public JiNeng dianchi;
    [System.NonSerialized]
    public JiNeng fadian;
    [System.NonSerialized]
    public JiNeng dianji;
    [System.NonSerialized]
    public JiNeng dianliao;
    [System.NonSerialized]
    public JiNeng zaoleipi;
    [System.NonSerialized]
    public JiNeng chudian;
    [System.NonSerialized]
    public JiNeng dianci;
    [System.NonSerialized]
    public JiNeng dongneng;
    [System.NonSerialized]
    public JiNeng jingxian;
    /// <summary>
    /// Progress toward the next SJD_Now step, accumulated by jingxian_js.
    /// </summary>
    public int jingxian_sy;
    [System.NonSerialized]
    public JiNeng tongji;
    [System.NonSerialized]
    public JiNeng zhuangtian;
    /// <summary>
    /// Set once Xing_JN has added the max-level skill, so that skill is added at most once.
    /// </summary>
    public bool IS_xingJi;
    [System.NonSerialized]
    public JiNeng xingbiao;
    [System.NonSerialized]
    public JiNeng shouji;
    [System.NonSerialized]
    public JiNeng zhansha;
    [System.NonSerialized]
    public JiNeng jisuzhadan;
    [System.NonSerialized]
    public JiNeng linhun;
    /// <summary>
    /// Effect object shown while the linhun buff runs. It is created on the first trigger and only
    /// toggled afterwards.
    /// </summary>
    GameObject linghun_buff;
    [System.NonSerialized]
    public JiNeng xingyun;
    [System.NonSerialized]
    public JiNeng dianciti;
    /// <summary>
    /// Set once ZJJN has added its skill. JingYan checks it so that no second skill is added.
    /// </summary>
    public bool IS_zongJi;
    [System.NonSerialized]
    public JiNeng xstc;
    [System.NonSerialized]
    public JiNeng hlqk;
    [System.NonSerialized]
    public JiNeng bsyz;
    [System.NonSerialized]
    public JiNeng yetifushi;
    [System.NonSerialized]
    public JiNeng dyck;
    [System.NonSerialized]
    public JiNeng cyjx;
    [System.NonSerialized]
    public JiNeng gxfc;
    [System.NonSerialized]
    public JiNeng texiao_huihuo;
    [System.NonSerialized]
    public JiNeng texiao_tuhao;
    /// <summary>
    /// While tuhao_jc_time is positive, zong_Gongji and zong_jineng are multiplied by
    /// (1+tuhao_jc_xs). Thread_JISHI zeroes it when the time runs out.
    /// </summary>
    public float tuhao_jc_xs;
    public float tuhao_jc_time;
    /// <summary>
    /// The accessor properties from here on share one pattern. Each maps a named parameter onto a
    /// fixed slot of the skill's INT, FLOAT or BOOL storage. Each returns 0 or false when the skill
    /// slot is null and drops writes in that case. NEW writes 0 through the settable ones, and each
    /// skill's xiaoguo writes its values back.
    /// </summary>
    public float Texiao_huo
    {
        get
        {
            if (huo !=  null)
            {
                return huo.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (huo !=  null)
            {
                huo.FLOAT [0] = value;
            }
        }
    }
    public int Texiao_huo_gd
    {
        get
        {
            if (huo !=  null)
            {
                return huo.INT [0];
            }
            return 0;
        }
        set
        {
            if (huo !=  null)
            {
                huo.INT [0] = value;
            }
        }
    }
    public int Texiao_zhuanquan
    {
        get
        {
            if (zhuanquan != null)
            {
                return zhuanquan.INT [0];
            }
            return 0;
        }
        set
        {
            if (zhuanquan !=  null)
            {
                zhuanquan.INT [0] = value;
            }
        }
    }
    public float texiao_zhuanquan_sh
    {
        get
        {
            if (zhuanquan != null)
            {
                return zhuanquan.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (zhuanquan !=  null)
            {
                zhuanquan.FLOAT [0] = value;
            }
        }
    }
    public int texiao_sougua
    {
        get
        {
            if (sougua != null)
            {
                return sougua.INT [0];
            }
            return 0;
        }
        set
        {
            if (sougua !=  null)
            {
                sougua.INT [0] = value;
            }
        }
    }
    public float texiao_sougua_xs
    {
        get
        {
            if (sougua != null)
            {
                return sougua.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (sougua !=  null)
            {
                sougua.FLOAT [0] = value;
            }
        }
    }
    public int texiao_lianshe
    {
        get
        {
            if (lianshe != null)
            {
                return lianshe.INT [0];
            }
            return 0;
        }
        set
        {
            if (lianshe !=  null)
            {
                lianshe.INT [0] = value;
            }
        }
    }
    public int texiao_ranshao
    {
        get
        {
            if (ranshao != null)
            {
                return ranshao.INT [0];
            }
            return 0;
        }
        set
        {
            if (ranshao !=  null)
            {
                ranshao.INT [0] = value;
            }
        }
    }
    /// <summary>
    /// Trigger chance, in INT[0]. The number of shots this trigger fires is in INT[1] of the same
    /// skill.
    /// </summary>
    public int texiao_hailiang_chufa
    {
        get
        {
            if (hailiang != null)
            {
                return hailiang.INT [0];
            }
            return 0;
        }
        set
        {
            if (hailiang !=  null)
            {
                hailiang.INT [0] = value;
            }
        }
    }
    /// <summary>
    /// Bullet count for the hailiang shot in shejichufa_qian, used in place of
    /// zong_gongjimubiaoshu.
    /// </summary>
    public int texiao_hailiang_shuliang
    {
        get
        {
            if (hailiang !=  null)
            {
                return hailiang.INT [1];
            }
            return 0;
        }
        set
        {
            if (hailiang !=  null)
            {
                hailiang.INT [1] = value;
            }
        }
    }
    public float texiao_guafeng_xishu
    {
        get
        {
            if (guafeng != null)
            {
                return guafeng.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (guafeng !=  null)
            {
                guafeng.FLOAT [0] = value;
            }
        }
    }
    public int texiao_guafeng_chufalv
    {
        get
        {
            if (guafeng != null)
            {
                return guafeng.INT [0];
            }
            return 0;
        }
        set
        {
            if (guafeng !=  null)
            {
                guafeng.INT [0] = value;
            }
        }
    }
    public float texiao_dadi
    {
        get
        {
            if (dadi != null)
            {
                return dadi.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (dadi !=  null)
            {
                dadi.FLOAT [0] = value;
            }
        }
    }
    public int texiao_fennu
    {
        get
        {
            if (fennu != null)
            {
                return fennu.INT [0];
            }
            return 0;
        }
        set
        {
            if (fennu !=  null)
            {
                fennu.INT [0] = value;
            }
        }
    }
    public int texiao_sueijia_jl
    {
        get
        {
            if (sueijia != null)
            {
                return sueijia.INT [0];
            }
            return 0;
        }
        set
        {
            if (sueijia !=  null)
            {
                sueijia.INT [0] = value;
            }
        }
    }
    /// <summary>
    /// Second INT slot of the same sueijia skill that holds texiao_sueijia_jl.
    /// </summary>
    public int texiao_sueijia_xishu
    {
        get
        {
            if (sueijia != null)
            {
                return sueijia.INT [1];
            }
            return 0;
        }
        set
        {
            if (sueijia !=  null)
            {
                sueijia.INT [1] = value;
            }
        }
    }
    public int texiao_poduen
    {
        get
        {
            if (poduen != null)
            {
                return poduen.INT [0];
            }
            return 0;
        }
        set
        {
            if (poduen !=  null)
            {
                poduen.INT [0] = value;
            }
        }
    }
    public float texiao_she
    {
        get
        {
            if (she != null)
            {
                return she.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (she !=  null)
            {
                she.FLOAT [0] = value;
            }
        }
    }
    public int texiao_zhisi_L
    {
        get
        {
            if (zhisi != null)
            {
                return zhisi.INT [0];
            }
            return 0;
        }
        set
        {
            if (zhisi !=  null)
            {
                zhisi.INT [0] = value;
            }
        }
    }
    public float texiao_zhisi_S
    {
        get
        {
            if (zhisi != null)
            {
                return zhisi.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (zhisi !=  null)
            {
                zhisi.FLOAT [0] = value;
            }
        }
    }
    /// <summary>
    /// shangkou stores four parameters, in INT[0], INT[1], FLOAT[0] and FLOAT[1]. This property and
    /// the next three expose them.
    /// </summary>
    public int texiao_shang_L
    {
        get
        {
            if (shangkou != null)
            {
                return shangkou.INT [0];
            }
            return 0;
        }
        set
        {
            if (shangkou !=  null)
            {
                shangkou.INT [0] = value;
            }
        }
    }
    public int texiao_shang_BUFF
    {
        get
        {
            if (shangkou != null)
            {
                return shangkou.INT [1];
            }
            return 0;
        }
        set
        {
            if (shangkou !=  null)
            {
                shangkou.INT [1] = value;
            }
        }
    }
    public float texiao_shang_G
    {
        get
        {
            if (shangkou != null)
            {
                return shangkou.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (shangkou !=  null)
            {
                shangkou.FLOAT [0] = value;
            }
        }
    }
    public float texiao_shang_Z
    {
        get
        {
            if (shangkou != null)
            {
                return shangkou.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (shangkou !=  null)
            {
                shangkou.FLOAT [1] = value;
            }
        }
    }
    public int texiao_xianji_L
    {
        get
        {
            if (huoyanxianji != null)
            {
                return huoyanxianji.INT [0];
            }
            return 0;
        }
        set
        {
            if (huoyanxianji !=  null)
            {
                huoyanxianji.INT [0] = value;
            }
        }
    }
    public float texiao_xianji_xs
    {
        get
        {
            if (huoyanxianji != null)
            {
                return huoyanxianji.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (huoyanxianji !=  null)
            {
                huoyanxianji.FLOAT [0] = value;
            }
        }
    }
    public float texiao_dongjie_xs
    {
        get
        {
            if (dongjie != null)
            {
                return dongjie.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (dongjie !=  null)
            {
                dongjie.FLOAT [0] = value;
            }
        }
    }
    public float texiao_silie_xs
    {
        get
        {
            if (silie != null)
            {
                return silie.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (silie !=  null)
            {
                silie.FLOAT [0] = value;
            }
        }
    }
    /// <summary>
    /// 用于创建元素塔
    /// </summary>
    /// <param name="ta">是哪个塔创建的，用于获取攻击力加成</param>
    /// <param name="sx">元素塔属性</param>
    /// <param name="gs">攻击速度</param>
    /// <param name="fw">攻击范围</param>
    /// <param name="gj">攻击力加成</param>
    /// <param name="time">时间倒计时</param>
    public void yuansu_shezhi (TaData ta,ShuXing sx,float gs,int fw,float gj,int time)
    {
        // shejichufa_qian calls this right after Instantiate, so the values are in place before
        // the new tower's Start. Start then copies JICHU_sudu and JICHU_fanwei into the encoded
        // fields again, so both the plain and the encoded fields are set here.
        yuansu_tadata = ta;
        shuxing = sx;
        yuansu_gj_xs = gj;
        JICHU_sudu = gs;
        // Encoding now makes speed and range readable through the properties even before Start
        // runs.
        jichu_sudu2 = JICHU_sudu;
        JICHU_fanwei = fw;
        jichu_fanwei2 = JICHU_fanwei;
        yuansu_time = time;
        // Lets Thread_JISHI begin lowering yuansu_time.
        IS_yuansu_time = false;
        leida.Chu ();
    }
    /// <summary>
    /// huoyuansu, shueiyuansu and fengyuansu share one layout: INT[0] backs *_L, INT[1] *_fw,
    /// INT[2] *_time, FLOAT[0] *_gs and FLOAT[1] *_gj_xs. huoyuansu also uses FLOAT[2], for
    /// huoyuansu_sh.
    /// </summary>
    public int huoyuansu_L
    {
        get
        {
            if (huoyuansu != null)
            {
                return huoyuansu.INT [0];
            }
            return 0;
        }
        set
        {
            if (huoyuansu !=  null)
            {
                huoyuansu.INT [0] = value;
            }
        }
    }
    public float huoyuansu_gj_xs
    {
        get
        {
            if (huoyuansu != null)
            {
                return huoyuansu.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (huoyuansu !=  null)
            {
                huoyuansu.FLOAT [1] = value;
            }
        }
    }
    public float huoyuansu_gs
    {
        get
        {
            if (huoyuansu != null)
            {
                return huoyuansu.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (huoyuansu !=  null)
            {
                huoyuansu.FLOAT [0] = value;
            }
        }
    }
    public int huoyuansu_fw
    {
        get
        {
            if (huoyuansu != null)
            {
                return huoyuansu.INT [1];
            }
            return 0;
        }
        set
        {
            if (huoyuansu !=  null)
            {
                huoyuansu.INT [1] = value;
            }
        }
    }
    public int huoyuansu_time
    {
        get
        {
            if (huoyuansu != null)
            {
                return huoyuansu.INT [2];
            }
            return 0;
        }
        set
        {
            if (huoyuansu !=  null)
            {
                huoyuansu.INT [2] = value;
            }
        }
    }
    public float huoyuansu_sh
    {
        get
        {
            if (huoyuansu != null)
            {
                return huoyuansu.FLOAT [2];
            }
            return 0;
        }
        set
        {
            if (huoyuansu !=  null)
            {
                huoyuansu.FLOAT [2] = value;
            }
        }
    }
    public int shueiyuansu_L
    {
        get
        {
            if (shueiyuansu != null)
            {
                return shueiyuansu.INT [0];
            }
            return 0;
        }
        set
        {
            if (shueiyuansu !=  null)
            {
                shueiyuansu.INT [0] = value;
            }
        }
    }
    public float shueiyuansu_gj_xs
    {
        get
        {
            if (shueiyuansu != null)
            {
                return shueiyuansu.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (shueiyuansu !=  null)
            {
                shueiyuansu.FLOAT [1] = value;
            }
        }
    }
    public float shueiyuansu_gs
    {
        get
        {
            if (shueiyuansu != null)
            {
                return shueiyuansu.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (shueiyuansu !=  null)
            {
                shueiyuansu.FLOAT [0] = value;
            }
        }
    }
    public int shueiyuansu_fw
    {
        get
        {
            if (shueiyuansu != null)
            {
                return shueiyuansu.INT [1];
            }
            return 0;
        }
        set
        {
            if (shueiyuansu !=  null)
            {
                shueiyuansu.INT [1] = value;
            }
        }
    }
    public int shueiyuansu_time
    {
        get
        {
            if (shueiyuansu != null)
            {
                return shueiyuansu.INT [2];
            }
            return 0;
        }
        set
        {
            if (shueiyuansu !=  null)
            {
                shueiyuansu.INT [2] = value;
            }
        }
    }
    public int fengyuansu_L
    {
        get
        {
            if (fengyuansu != null)
            {
                return fengyuansu.INT [0];
            }
            return 0;
        }
        set
        {
            if (fengyuansu !=  null)
            {
                fengyuansu.INT [0] = value;
            }
        }
    }
    public float fengyuansu_gj_xs
    {
        get
        {
            if (fengyuansu != null)
            {
                return fengyuansu.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (fengyuansu !=  null)
            {
                fengyuansu.FLOAT [1] = value;
            }
        }
    }
    public float fengyuansu_gs
    {
        get
        {
            if (fengyuansu != null)
            {
                return fengyuansu.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (fengyuansu !=  null)
            {
                fengyuansu.FLOAT [0] = value;
            }
        }
    }
    public int fengyuansu_fw
    {
        get
        {
            if (fengyuansu != null)
            {
                return fengyuansu.INT [1];
            }
            return 0;
        }
        set
        {
            if (fengyuansu !=  null)
            {
                fengyuansu.INT [1] = value;
            }
        }
    }
    public int fengyuansu_time
    {
        get
        {
            if (fengyuansu != null)
            {
                return fengyuansu.INT [2];
            }
            return 0;
        }
        set
        {
            if (fengyuansu !=  null)
            {
                fengyuansu.INT [2] = value;
            }
        }
    }
    /// <summary>
    /// Electric skill parameters. dianchi and fadian each expose one slot. dianliao and zaoleipi
    /// each expose a share, a cooldown and a remaining cooldown, in FLOAT[0..2].
    /// </summary>
    public int dianchi_l
    {
        get
        {
            if (dianchi != null)
            {
                return dianchi.INT [0];
            }
            return 0;
        }
        set
        {
            if (dianchi !=  null)
            {
                dianchi.INT [0] = value;
            }
        }
    }
    public float fadian_l
    {
        get
        {
            if (fadian != null)
            {
                return fadian.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (fadian !=  null)
            {
                fadian.FLOAT [0] = value;
            }
        }
    }
    /// <summary>
    /// Electricity that kaihuo spends per shot for TA_FL.电 towers.
    /// </summary>
    public int dianji_DL
    {
        get
        {
            if (dianji != null)
            {
                return dianji.INT [0];
            }
            return 0;
        }
        set
        {
            if (dianji !=  null)
            {
                dianji.INT [0] = value;
            }
        }
    }
    public float dianliao_DL
    {
        get
        {
            if (dianliao != null)
            {
                return dianliao.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (dianliao !=  null)
            {
                dianliao.FLOAT [0] = value;
            }
        }
    }
    public float dianliao_S
    {
        get
        {
            if (dianliao != null)
            {
                return dianliao.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (dianliao !=  null)
            {
                dianliao.FLOAT [1] = value;
            }
        }
    }
    public float dianliao_S_n
    {
        get
        {
            if (dianliao != null)
            {
                return dianliao.FLOAT [2];
            }
            return 0;
        }
        set
        {
            if (dianliao !=  null)
            {
                dianliao.FLOAT [2] = value;
            }
        }
    }
    public float zaoleipi_DL
    {
        get
        {
            if (zaoleipi != null)
            {
                return zaoleipi.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (zaoleipi !=  null)
            {
                zaoleipi.FLOAT [0] = value;
            }
        }
    }
    public float zaoleipi_S
    {
        get
        {
            if (zaoleipi != null)
            {
                return zaoleipi.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (zaoleipi !=  null)
            {
                zaoleipi.FLOAT [1] = value;
            }
        }
    }
    public float zaoleipi_S_n
    {
        get
        {
            if (zaoleipi != null)
            {
                return zaoleipi.FLOAT [2];
            }
            return 0;
        }
        set
        {
            if (zaoleipi !=  null)
            {
                zaoleipi.FLOAT [2] = value;
            }
        }
    }
    /// <summary>
    /// Extra damage that Thread_JISHI deals to monsters whose Bing.bing_time or dongjie is
    /// positive. Integer division happens before the TD_static.teshu factor: 101+50=151, /2 gives
    /// 75, and a factor of 3 gives 225. It is read-only and 0 without the chudian skill.
    /// </summary>
    public int chudian_sh
    {
        get
        {
            if (chudian != null)
            {
                return (zong_Gongji+zong_jineng)/2*TD_static.teshu (TA_FL.电);
            }
            return 0;
        }
    }
    /// <summary>
    /// Chance that shejichufa_hou adds one unit of electricity. NEW zeroes it.
    /// </summary>
    public int dongneng_JL
    {
        get
        {
            if (dongneng != null)
            {
                return dongneng.INT [0];
            }
            return 0;
        }
        set
        {
            if (dongneng !=  null)
            {
                dongneng.INT [0] = value;
            }
        }
    }
    /// <summary>
    /// Threshold for jingxian_js. Read-only, from INT[0] of jingxian.
    /// </summary>
    public int jingxian_SD
    {
        get
        {
            if (jingxian != null)
            {
                return jingxian.INT [0];
            }
            return 0;
        }
    }
    /// <summary>
    /// 添加进度到经验池
    /// </summary>
    public void jingxian_js (int jb)
    {
        // Adds jb to the stored progress and converts at most one threshold per call. With
        // jingxian_SD 100, progress 90 and jb 30, progress becomes 120, drops to 20, and SJD_Now
        // rises by 1. Reaching the threshold exactly does not count, because the test is strictly
        // greater. Without jingxian the threshold is 0, so any positive jb raises SJD_Now.
        jingxian_sy += jb;
        if (jingxian_sy > jingxian_SD)
        {
            jingxian_sy -= jingxian_SD;
            SJD_Now++;
        }
    }
    /// <summary>
    /// This and the following read-only accessors have no setter, so NEW does not reset them. Their
    /// values come only from the skill's own arrays.
    /// </summary>
    public int tongji_xishu
    {
        get
        {
            if (tongji != null)
            {
                return tongji.INT [0];
            }
            return 0;
        }
    }
    public int zhuangtian_L
    {
        get
        {
            if (zhuangtian != null)
            {
                return zhuangtian.INT [0];
            }
            return 0;
        }
    }
    public int shouji_xishu
    {
        get
        {
            if (shouji != null)
            {
                return shouji.INT [0];
            }
            return 0;
        }
    }
    /// <summary>
    /// Flat attack that zong_Gongji adds: shaboss times shouji's INT[0]. With shaboss 4 and a
    /// factor of 25, that is +100.
    /// </summary>
    public int shouji_gongji
    {
        get
        {
            if (shouji != null)
            {
                return shaboss * shouji_xishu;
            }
            return 0;
        }
    }
    public float zhansha_xishu
    {
        get
        {
            if (zhansha != null)
            {
                return zhansha.FLOAT [0];
            }
            return 0;
        }
    }
    public int jisuzhadan_L
    {
        get
        {
            if (jisuzhadan != null)
            {
                return jisuzhadan.INT [0];
            }
            return 0;
        }
    }
    public int linhun_SD
    {
        get
        {
            if (linhun != null)
            {
                return linhun.INT [0];
            }
            return 0;
        }
    }
    public int linhun_TIME
    {
        get
        {
            if (linhun != null)
            {
                return linhun.INT [1];
            }
            return 0;
        }
    }
    public int linhun_NOWSD
    {
        get
        {
            if (linhun != null)
            {
                return linhun.INT [2];
            }
            return 0;
        }
        set
        {
            if (linhun !=  null)
            {
                linhun.INT [2] = value;
            }
        }
    }
    public float linhun_BUFF_time
    {
        get
        {
            if (linhun != null)
            {
                return linhun.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (linhun !=  null)
            {
                linhun.FLOAT [0] = value;
            }
        }
    }
    /// <summary>
    /// While no buff runs, each call adds guairenkou to the counter. Once the counter is at least
    /// linhun_SD, the next call starts the buff for linhun_TIME, resets the counter and shows the
    /// effect. Calls made while the buff runs change nothing. During the buff, kaihuo spends no
    /// ammo and zong_sudu adds 1.
    /// </summary>
    public void linhun_chufa (int guairenkou)
    {
        if (linhun_NOWSD >= linhun_SD && linhun_BUFF_time <= 0)
        {
            linhun_BUFF_time = linhun_TIME;
            linhun_NOWSD = 0;
            if (linghun_buff == null)
            {
                // The effect object is created once and kept. Later triggers only reactivate it,
                // and Thread_JISHI hides it when the buff ends.
                linghun_buff = GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [61],transform.position,new Quaternion ());
            }
            else
            {
                linghun_buff.SetActive (true);
            }
        }
        else if (linhun_NOWSD < linhun_SD && linhun_BUFF_time <= 0)
        {
            linhun_NOWSD += guairenkou;
        }
    }
    public int xingyun_L
    {
        get
        {
            if (xingyun != null)
            {
                return xingyun.INT [0];
            }
            return 0;
        }
    }
    public float xingyun_X
    {
        get
        {
            if (xingyun != null)
            {
                return xingyun.FLOAT [0];
            }
            return 0;
        }
    }
    public float dianciti_x
    {
        get
        {
            if (dianciti != null)
            {
                return dianciti.FLOAT [0];
            }
            return 0;
        }
    }
    /// <summary>
    /// Bonus crit damage added into zong_baoji_sh: Shadi*a*0.0001*TD_static.ZhongJi(TA_FL.枪), where
    /// a is 2 when fenzhi is 1 and 1 otherwise. With Shadi 5000, a 1 and a factor of 2, the bonus
    /// is 1.0.
    /// </summary>
    public float hlqk_bs
    {
        get
        {
            if (hlqk != null)
            {
                int a = 1;
                if (fenzhi == 1)
                {
                    a = 2;
                }
                return Shadi * (a * 0.0001f * TD_static.ZhongJi (TA_FL.枪));
            }
            return 0;
        }
    }
    /// <summary>
    /// Flat attack added in zong_Gongji: GameData.gamedata.nowGuai*10*TD_static.ZhongJi(TA_FL.近战).
    /// For example, 120*10*2 gives 2400.
    /// </summary>
    public int bsyz_sh
    {
        get
        {
            if (bsyz != null)
            {
                return GameData.gamedata.nowGuai * 10 * TD_static.ZhongJi (TA_FL.近战);
            }
            return 0;
        }
    }
    public float yetifushi_X
    {
        get
        {
            if (yetifushi != null)
            {
                return yetifushi.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (yetifushi != null)
            {
                yetifushi.FLOAT [0] = value;
            }
        }
    }
    public float yetifushi_T
    {
        get
        {
            if (yetifushi != null)
            {
                return yetifushi.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (yetifushi != null)
            {
                yetifushi.FLOAT [1] = value;
            }
        }
    }
    /// <summary>
    /// Trigger chance for the gxfc strike in shejichufa_qian.
    /// </summary>
    public int gxfc_L
    {
        get
        {
            if (gxfc != null)
            {
                return gxfc.INT [0];
            }
            return 0;
        }
        set
        {
            if (gxfc !=  null)
            {
                gxfc.INT [0] = value;
            }
        }
    }
    /// <summary>
    /// zong_Gongji applies texiao_huihuo_xs only when this flag is true and the skill is one of the
    /// 乾坤 variants.
    /// </summary>
    public bool texiao_huihuo_IS
    {
        get
        {
            if (texiao_huihuo != null)
            {
                return texiao_huihuo.BOOL;
            }
            return false;
        }
        set
        {
            if (texiao_huihuo !=  null)
            {
                texiao_huihuo.BOOL = value;
            }
        }
    }
    public int texiao_huihuo_tb
    {
        get
        {
            if (texiao_huihuo != null)
            {
                return texiao_huihuo.INT [0];
            }
            return 0;
        }
        set
        {
            if (texiao_huihuo !=  null)
            {
                texiao_huihuo.INT [0] = value;
            }
        }
    }
    public float texiao_huihuo_xs
    {
        get
        {
            if (texiao_huihuo != null)
            {
                return texiao_huihuo.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (texiao_huihuo !=  null)
            {
                texiao_huihuo.FLOAT [0] = value;
            }
        }
    }
    /// <summary>
    /// texiao_tuhao uses INT[0..2] and FLOAT[0..1]. Thread_JISHI counts texiao_tuhao_nowcd down.
    /// </summary>
    public int texiao_tuhao_cx
    {
        get
        {
            if (texiao_tuhao != null)
            {
                return texiao_tuhao.INT [0];
            }
            return 0;
        }
        set
        {
            if (texiao_tuhao !=  null)
            {
                texiao_tuhao.INT [0] = value;
            }
        }
    }
    public int texiao_tuhao_cd
    {
        get
        {
            if (texiao_tuhao != null)
            {
                return texiao_tuhao.INT [1];
            }
            return 0;
        }
        set
        {
            if (texiao_tuhao !=  null)
            {
                texiao_tuhao.INT [1] = value;
            }
        }
    }
    public int texiao_tuhao_tb
    {
        get
        {
            if (texiao_tuhao != null)
            {
                return texiao_tuhao.INT [2];
            }
            return 0;
        }
        set
        {
            if (texiao_tuhao !=  null)
            {
                texiao_tuhao.INT [2] = value;
            }
        }
    }
    public float texiao_tuhao_nowcd
    {
        get
        {
            if (texiao_tuhao != null)
            {
                return texiao_tuhao.FLOAT [1];
            }
            return 0;
        }
        set
        {
            if (texiao_tuhao !=  null)
            {
                texiao_tuhao.FLOAT [1] = value;
            }
        }
    }
    public float texiao_tuhao_xs
    {
        get
        {
            if (texiao_tuhao != null)
            {
                return texiao_tuhao.FLOAT [0];
            }
            return 0;
        }
        set
        {
            if (texiao_tuhao !=  null)
            {
                texiao_tuhao.FLOAT [0] = value;
            }
        }
    }
    public JiLi jili;
    public Guwu guwu;
    public ChengZhang chengzhang;
    public Tounao tounao;
    public Fanwei fanwei;
    public GameObject diji;
    public Sprite Ta_LOGO;
    public string Ta_jieshao;
    public Transform paotai;
    public Animator paita_donghua;
    public Transform paokou;
    Ta_CDtiao cdtiao;
    /// <summary>
    /// When true, Start creates no cooldown bar, and jianluota leaves the model as it is.
    /// </summary>
    public bool not_cdtiao;
    /// <summary>
    /// Shared cooldown. kaihuo and danjia do nothing while it is positive. cd2 sets it, and
    /// FixedUpdate lowers it by Time.deltaTime*UI_BIANSU.SU.
    /// </summary>
    float cd2_time;
    /// <summary>
    /// 技能放完之后别的技能的CD
    /// </summary>
    public float get_cd
    {
        get
        {
            return cd2_time;
        }
        set
        {
            cd2_time = value;
        }
    }
    public AudioSource shengyin;
    /// <summary>
    /// Per-instance flat bonuses, stored plainly rather than encoded. The jichu_*2 getters add
    /// x_gj, x_gs, x_fw and x_zh; zong_dancangmax adds x_dc, and zong_huandansudu adds x_hd.
    /// </summary>
    int x_gj_;
    float x_gs_;
    int x_fw_;
    int x_zh_;
    int x_dc_;
    float x_hd_;
    /// <summary>
    /// 只属于这个模型的攻击增加
    /// </summary>
    public int x_gj
    {
        get
        {
            return x_gj_;
        }
        set
        {
            x_gj_ = value;
        }
    }
    public float x_gs
    {
        get
        {
            return x_gs_;
        }
        set
        {
            x_gs_ = value;
        }
    }
    public int x_fw
    {
        get
        {
            return x_fw_;
        }
        set
        {
            x_fw_ = value;
        }
    }
    public int x_zh
    {
        get
        {
            return x_zh_;
        }
        set
        {
            x_zh_ = value;
        }
    }
    public int x_dc
    {
        get
        {
            return x_dc_;
        }
        set
        {
            x_dc_ = value;
        }
    }
    public float x_hd
    {
        get
        {
            return x_hd_;
        }
        set
        {
            x_hd_ = value;
        }
    }
    /// <summary>
    /// Time left until the next timed tick. It counts down by plain Time.deltaTime, while the buff
    /// timers lose NEW_TIME_GO*UI_BIANSU.SU per tick.
    /// </summary>
    float newtime;
    /// <summary>
    /// Tick interval in seconds. It is 1.5 for TA_FL.元素; otherwise it depends on
    /// GameData.gamedata.nowGuai: 1, then 2 above 150 and 2.5 above 250. Each tick subtracts this
    /// same interval from the buff timers, so a longer interval coarsens buff expiry without
    /// lengthening it.
    /// </summary>
    float NEW_TIME_GO
    {
        get
        {
            if (ta_fl == TA_FL.元素)
            {
                return 1.5f;
            }
            if (GameData.gamedata.nowGuai > 250)
            {
                return 2.5f;
            }
            else if (GameData.gamedata.nowGuai > 150)
            {
                return 2;
            }
            return 1;
        }
    }
    /// <summary>
    /// Experience waiting to be applied. FixedUpdate passes it to JingYan while it is positive and
    /// clamps negative values to 0.
    /// </summary>
    public long JY_data;
    /// <summary>
    /// Caches for zong_maxdengji, zong_jingyan, zong_Gongji, zong_sudu, zong_fanwei, zong_jineng
    /// and zong_baoji_sh. Each cache is reused while positive (z_JY while nonzero), and z_data
    /// clears them all on every tick, so results can lag a bonus change by up to one tick. A
    /// computed value of 0 or less is recomputed on every read.
    /// </summary>
    int z_DJ;
    float z_JY;
    int z_GJ;
    float z_GS;
    int z_FW;
    int z_ZH;
    float Z_bs;
    // Use this for initialization
    void Awake ()
    {
        // Re-encodes the serialized plain values before Start uses the properties.
        tran = transform;
        shengyin = GetComponent<AudioSource> ();
        // Passes the inspector's plain percentage through the setter, which overwrites the same
        // field with its encoded form. Running this a second time would encode the value twice.
        ZUEIHOU_gongji = ZUEIHOU_gongji_;
        ZUEIHOU_sudu = ZUEIHOU_sudu_;
        ZUEIHOU_fanwei = ZUEIHOU_fanwei_;
        ZUEIHOU_jineng = ZUEIHOU_jineng_;
        // SJD_Now_ and Shadi_ are still at their defaults here, and dengji ignores its serialized
        // field, so all three encode 0.
        SJD_Now = SJD_Now_;
        Shadi = Shadi_;
        dengji = 0;
    }
    /// <summary>
    /// 段机等级
    /// </summary>
    public int SJD_Now
    {
        // Encoded like the other stats. JingYan raises it by SJD_MJ per level, and jingxian_js
        // raises it by 1.
        get
        {
            return (SJD_Now_-zz2)/zz1;
        }
        set
        {
            SJD_Now_=value*zz1+zz2;
        }
    }
    int SJD_Now_;
    /// <summary>
    /// Current level, encoded into the public dengji_ field. JingYan raises it by one per threshold
    /// reached and compares it with zong_maxdengji.
    /// </summary>
    public int dengji
    {
        get
        {
            return (dengji_-zz2)/zz1;
        }
        set
        {
            dengji_=value*zz1+zz2;
        }
    }
    /// <summary>
    /// Encoded counter read by hlqk_bs.
    /// </summary>
    public int Shadi
    {
        get
        {
            return (Shadi_-zz2)/zz1;
        }
        set
        {
            Shadi_=value*zz1+zz2;
        }
    }
    int Shadi_;
    /// <summary>
    /// Unlike Shadi, shaboss is stored in plain form.
    /// </summary>
    int shaboss_;
    public int shaboss
    {
        get
        {
            return shaboss_;
        }
        set
        {
            shaboss_=value;
        }
    }
    /// <summary>
    /// Forwards to TD_static.zz1, so every TaData shares it. Its setter changes the decoding of all
    /// encoded fields on all towers at once.
    /// </summary>
    int zz1
    {
        get
        {
            return TD_static.zz1;
        }
        set
        {
            TD_static.zz1=value;
        }
    }
    int zz2
    {
        get
        {
            return TD_static.zz2;
        }
        set
        {
            TD_static.zz2=value;
        }
    }
    // Use this for initialization
    void Start ()
    {
        // Registers the tower in CHI.Get_CHI.CHI_Tadata. OnDestroy removes it again.
        CHI.Get_CHI.CHI_Tadata.Add (this);
        // Copies the serialized base stats into their encoded forms. Awake has already encoded the
        // percentage fields.
        jichu_gongji2 = JICHU_gongJi;
        jichu_sudu2 = JICHU_sudu;
        jichu_fanwei2 = JICHU_fanwei;
        jichu_jineng2 = JICHU_jineng;
        GameData.gamedata.xkeji_ta (this);
        if (!not_cdtiao)
        {
            // Spawns the cooldown bar 15 units above the turret, parents it to this tower and
            // links it back through tadata. cd2, JingYan and jianluota drive it.
            GameObject cdtiao_obj = GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [34], paotai.position + new Vector3 (0, 15, 0), new Quaternion (0, 0, 0, 0));
            cdtiao = cdtiao_obj.GetComponent<Ta_CDtiao> ();
            cdtiao_obj.transform.SetParent (tran);
            cdtiao.tadata = this;
        }
        if (ta_fl == TA_FL.辅助)
        {
            // FixedUpdate never calls kaihuo for TA_FL.辅助 towers, so their radar object is
            // switched off.
            leida.gameObject.SetActive (false);
        }
        if (ta_fl == TA_FL.电)
        {
            // TA_FL.电 towers get the 触电 skill when that tech is above zero. The skill is added to
            // beidong before NEW so that NEW applies it.
            if (TD_static.Keji ("电-特殊强化")>0)
            {
                JiNeng jn = new JiNeng ();
                jn.set_jineng (jineng.触电, this);
                beidong.Add (jn);
            }
        }
        // NEW rebuilds the bonuses from all skills. JingYan(1) then runs the level check once with
        // one point, and Xing_JN adds the max-level skill if the tower is already at its cap.
        NEW ();
        JingYan (1);
        Xing_JN ();
    }

    // Update is called once per frame
    void Update ()
    {
        jianluota ();
    }
    void jianluota ()
    {
        // While FPS.fps_open() is true or the camera flag is set, hides the turret model and shows
        // its logo sprite on the cooldown bar; otherwise it restores the model. Towers of
        // TA_FL.元素, 辅助 and 战术, and towers without a bar, are left unchanged.
        if (FPS.fps_open () || GameData.gamedata.gamectrl.IS_camera_y_230)
        {
            if (ta_fl != TA_FL.元素 && ta_fl != TA_FL.辅助 && ta_fl != TA_FL.战术)
            {
                if (!not_cdtiao)
                {
                    paotai.gameObject.SetActive (false);
                    cdtiao.jianlueta.sprite = Ta_LOGO;
                    cdtiao.jianlueta.gameObject.SetActive (true);
                }
            }
        }
        else
        {
            if (ta_fl != TA_FL.元素 && ta_fl != TA_FL.辅助 && ta_fl != TA_FL.战术)
            {
                if (!not_cdtiao)
                {
                    paotai.gameObject.SetActive (true);
                    cdtiao.jianlueta.gameObject.SetActive (false);
                }
            }
        }
    }

    void FixedUpdate ()
    {
        // Pending experience is applied before firing. JingYan clears JY_data only while the tower
        // is below its level cap.
        if (JY_data > 0)
        {
            JingYan (JY_data);
        }
        else if (JY_data < 0)
        {
            JY_data = 0;
        }
        // Cooldown and the timed tick stop while the game is paused. danjia and kaihuo below sit
        // outside this check, but a positive cd2_time still holds them back.
        if (!GameData.gamedata.Game_stop)
        {
            // Cooldown scales with the game speed UI_BIANSU.SU.
            cd2_time -= Time.deltaTime * UI_BIANSU.SU;
            // newtime starts at 0, so the first tick comes one step after it goes negative. Each
            // tick runs JISHI (timers, electricity skills, possible destruction) and then
            // GuangHuan (timed skills).
            if (newtime < 0)
            {
                newtime = NEW_TIME_GO;
                JISHI ();
                GuangHuan ();
            }
            else
            {
                newtime -= Time.deltaTime;
            }
        }
        // Reload is checked before firing, so an empty magazine starts its reload cooldown and
        // kaihuo returns early in the same step.
        danjia ();
        // TA_FL.辅助 and TA_FL.战术 towers never fire.
        switch (ta_fl)
        {
            case TA_FL.辅助:
            case TA_FL.战术:
                break;
            default:
                kaihuo ();
                break;
        }
    }
    /// <summary>
    /// Fires once when the cooldown is over and the radar has a target. TA_FL.电 towers also need
    /// the dianji skill and enough shared electricity. Each shot sets the cooldown to 1/zong_sudu,
    /// for example 0.5 s at speed 2.
    /// </summary>
    void kaihuo ()
    {
        if (cd2_time > 0)
        {
            return;
        }
        if (ta_fl == TA_FL.电 && dianji == null)
        {
            return;
        }
        // Unity's bool test on a Collider is false for both null and destroyed objects, so either
        // case counts as having no target.
        Collider mubiao = leida.Mubiao_Suoding ();
        if (mubiao)
        {
            if (ta_fl == TA_FL.电 && dianji != null)
            {
                // Electricity comes out of the shared pool before the shot. If the pool is short,
                // the missing-power marker shows, and no shot, cooldown or ammo use happens.
                if (GameData.gamedata.Now_DianLiang >= dianji_DL)
                {
                    GameData.gamedata.Now_DianLiang -= dianji_DL;
                    GameData.gamedata.ui_top.ui_dianliang ();
                    cdtiao.Get_quedian.gameObject.SetActive (false);
                }
                else
                {
                    cdtiao.Get_quedian.gameObject.SetActive (true);
                    return;
                }

            }
            // The TA_FL.喷射 sound is restarted only when it is not already playing. penshe_stop
            // ends it when no target is found and when a reload starts.
            if (ta_fl == TA_FL.喷射)
            {
                if (!shengyin.isPlaying)
                {
                    shengyin.Play ();
                }
            }
            else
            {
                shengyin.Play ();
            }
            paotai.LookAt (mubiao.transform);
            // Zeroes the x rotation and keeps y and z, so the turret turns horizontally without
            // tilting toward higher or lower targets.
            paotai.eulerAngles = new Vector3 (0, paotai.eulerAngles.y, paotai.eulerAngles.z);
            paita_donghua.Play ("开枪");
            // The cooldown is set before the skill checks, so shejichufa_hou can shorten it
            // afterwards.
            cd2 (1.00f / zong_sudu);
            // A pre-fire skill that triggers replaces the normal shot. Otherwise a crit roll on
            // zong_baoji_lv chooses between the B_ bullet and effect types and the normal ones.
            if (!shejichufa_qian (mubiao))
            {
                if (TD_static.Is_JiLv (zong_baoji_lv))
                {
                    GameData.gamedata.JINENG.sheji (zong_gongjimubiaoshu, B_zidan_no, B_xiaoguo_no, this, mubiao);
                }
                else
                {
                    GameData.gamedata.JINENG.sheji (zong_gongjimubiaoshu, zidan_no, xiaoguo_no, this, mubiao);
                }
            }
            shejichufa_hou (mubiao);
            if (GameData.gamedata.IS_Texiao)
            {
                if (Kaihuo_texiao == TeXiao.无)
                {
                    GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [0], paokou.position, paokou.rotation);
                }
            }
            // Shots cost no ammo while the linhun buff runs. Otherwise each firing uses one round,
            // even when a pre-fire skill replaced the shot.
            if (linhun != null && linhun_BUFF_time > 0)
            {

            }
            else
            {
                DANCANG--;
            }            
        }
        else
        {
            // With no target, a looping 喷射 sound is stopped.
            penshe_stop ();
        }
    }
    void penshe_stop ()
    {
        if (ta_fl == TA_FL.喷射)
        {
            if (shengyin.isPlaying)
            {
                shengyin.Stop ();
            }
        }

    }
    /// <summary>
    /// Refills the magazine to zong_dancangmax when it is empty and blocks firing for
    /// 1/zong_huandansudu seconds; a reload speed of 0.5 gives 2 s. The refill happens at the start
    /// of the reload, but cd2_time holds kaihuo back until the reload ends.
    /// </summary>
    void danjia ()
    {
        if (cd2_time > 0)
        {
            return;
        }
        if (DANCANG <= 0)
        {
            DANCANG = zong_dancangmax;
            paita_donghua.Play ("换弹");
            cd2 (1.00f / zong_huandansudu);
            penshe_stop ();
        }
    }
    // 每次开枪之前，随机触发的技能
    bool shejichufa_qian (Collider now_mubiao)
    {
        // At most one pre-fire skill triggers per shot, because every later check needs IS to be
        // false. The order below is therefore the priority: longjuanfeng, ranshao, hailiang,
        // fennu, huoyanxianji, shueiyuansu, gxfc, jisuzhadan. Returning true tells kaihuo to skip
        // the normal shot.
        bool IS = false;
        if (texiao_longjuanfeng != null)
        {
            if (texiao_longjuanfeng.jilv > 0)
            {
                if (!IS)
                {
                    if (TD_static.Is_JiLv (texiao_longjuanfeng.jilv))
                    {
                        IS = true;
                        shengyin.Stop ();
                        GameObject tx = GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [22], now_mubiao.transform.position, new Quaternion (0, 0, 0, 0));
                        tx.GetComponent<texiao_jineng> ().NEW (this);
                        GameData.gamedata.gamesource.playsource (15, 0.5f, 3.5f);
                        float daxiao = 0;
                        float gaodu = 0;
                        // Only fanwei values of 5, 10 and 15 map to a size. The size is half the
                        // value and the height equals it, so 10 gives size 5 and height 10. Any
                        // other value leaves both at 0.
                        if (texiao_longjuanfeng.fanwei == 5)
                        {
                            daxiao = 2.5f;
                            gaodu = 5;
                        }
                        else if (texiao_longjuanfeng.fanwei == 10)
                        {
                            daxiao = 5;
                            gaodu = 10;
                        }
                        else if (texiao_longjuanfeng.fanwei == 15)
                        {
                            daxiao = 7.5f;
                            gaodu = 15;
                        }
                        tx.GetComponent<texiao_daxiao> ().tx_new (daxiao, gaodu);
                    }
                }
            }
        }
        if (texiao_ranshao > 0 && !IS)
        {
            if (TD_static.Is_JiLv (texiao_ranshao))
            {
                IS = true;
                // Same bullet and target count as a normal shot, but with the 燃烧瓶 effect.
                GameData.gamedata.JINENG.sheji (zong_gongjimubiaoshu, zidan_no, zidan_xiaoguo.燃烧瓶, this, now_mubiao);
            }
        }
        if (texiao_hailiang_chufa > 0 && !IS)
        {
            if (TD_static.Is_JiLv (texiao_hailiang_chufa))
            {
                IS = true;
                // Fires texiao_hailiang_shuliang bullets instead of zong_gongjimubiaoshu and
                // refills the magazine to full.
                GameData.gamedata.JINENG.sheji (texiao_hailiang_shuliang, zidan_no, xiaoguo_no, this, now_mubiao);
                DANCANG=zong_dancangmax;
            }
        }
        if (texiao_fennu > 0 && !IS)
        {
            if (TD_static.Is_JiLv (texiao_fennu))
            {
                IS = true;
                Vector3 weizhi = paotai.position;
                weizhi.y += 5;
                // Sets xuanyun_time to 3 on every monster in the radar list, running jiance_jineng
                // on each before recoloring it.
                for (int ii = 0; ii < leida.leida.Count; ii++)
                {
                    // A monster destroyed since the radar's last prune is passed over.
                    if (leida.leida [ii] == null) continue;
                    GuaiData guai = CHI.Get_CHI.GetChi_Guaidata (leida.leida [ii].gameObject);
                    GameData.gamedata.JINENG.jiance_jineng (this, guai,null);
                    guai.guaigo.xuanyun_time = 3;
                    guai.yanse ();
                }
                GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [24], weizhi , new Quaternion () );
            }
        }
        if (texiao_xianji_L > 0)
        {
            if (!IS)
            {
                if (TD_static.Is_JiLv (texiao_xianji_L))
                {                    
                    IS = true;
                    GameObject tx = GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [44], now_mubiao.transform.position, new Quaternion (0, 0, 0, 0));
                    tx.GetComponent<texiao> ().NEW (now_mubiao.gameObject);
                    tx.GetComponent<texiao_jineng> ().NEW (this);
                }
            }
        }
        if (shueiyuansu != null)
        {
            if (!IS)
            {
                if (TD_static.Is_JiLv (shueiyuansu_L))
                {
                    IS = true;
                    // Spawns prefab 188 of GameData.gamedata.Ta 5 units above the target and
                    // configures it at once, before its Start runs.
                    GameObject yuansu_ta = Instantiate (GameData.gamedata.Ta [188], now_mubiao.transform.position + new Vector3 (0, 5, 0), new Quaternion ());
                    yuansu_ta.GetComponent<TaData> ().yuansu_shezhi (this, ShuXing.水, shueiyuansu_gs, shueiyuansu_fw, shueiyuansu_gj_xs, shueiyuansu_time);
                }
            }
        }
        if (gxfc != null)
        {
            if (!IS)
            {
                if (TD_static.Is_JiLv (gxfc_L))
                {
                    IS = true;
                    GuaiData guai = CHI.Get_CHI.GetChi_Guaidata (now_mubiao.gameObject);
                    // Damage scales with money and remaining ammo, and the int cast applies only
                    // to the multiplier. With money 1000 and DANCANG 7, 300 is multiplied by
                    // (int)(1+1.4)=2, giving 600. The hit is true damage, and the monster's money
                    // reward rises by 2.
                    int shanghai = (int)(GameData.gamedata.money * 0.3f);
                    shanghai = (int)(1 + DANCANG * 0.2f) * shanghai;
                    guai.zhenshi_shanghai (shanghai, this);
                    guai.money += 2;
                    if (!FPS.fps_open ())
                    {
                        GameObject tx = GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [48], now_mubiao.transform.position, new Quaternion ());
                        tx.GetComponent<texiao> ().NEW (now_mubiao.gameObject);
                    }
                }
            }
        }
        if (jisuzhadan != null)
        {
            if (!IS)
            {
                if (TD_static.Is_JiLv (jisuzhadan_L))
                {
                    IS = true;
                    // The bomb count is 80% of the remaining ammo, at least 1, then randomized
                    // with the integer Random.Range, whose upper bound is exclusive. DANCANG 10
                    // gives 8 and so a count of 1 to 7. A base of 1 always gives 1.
                    int shuliang = (int)(DANCANG * 0.8f);
                    if (shuliang < 1)
                    {
                        shuliang = 1;
                    }
                    shuliang = UnityEngine.Random.Range (1, shuliang);
                    GameData.gamedata.JINENG.sheji_kouzidan (shuliang, zidan_no, xiaoguo_no, this, now_mubiao);
                }
            }
        }
        return IS;
    }
    // 开枪之后随机触发的技能
    void shejichufa_hou (Collider now_mubiao)
    {
        // lianshe and zhuangtian exclude each other through IS, with lianshe checked first.
        // dongneng is rolled independently of both.
        bool IS = false;
        if (lianshe != null)
        {
            if (!IS)
            {
                if (TD_static.Is_JiLv (texiao_lianshe))
                {                    
                    // Replaces the cooldown that kaihuo just set with a quarter of it, so 0.5 s
                    // becomes 0.125 s. It also gives back the round kaihuo is about to spend,
                    // capped at the magazine size.
                    cd2 (1.00f / (zong_sudu * 4));
                    DANCANG++;
                    if (DANCANG > zong_dancangmax)
                    {
                        DANCANG = zong_dancangmax;
                    }
                    IS = true;
                }
            }
        }
        if (zhuangtian != null && !IS)
        {
            if (TD_static.Is_JiLv (zhuangtian_L))
            {
                // Gives back one round without touching the cooldown, capped at zong_dancangmax.
                DANCANG++;
                if (DANCANG > zong_dancangmax)
                {
                    DANCANG = zong_dancangmax;
                }
                IS = true;
            }
        }
        if (dongneng != null)
        {
            if (TD_static.Is_JiLv (dongneng_JL))
            {
                // Electricity is generated only while GameData's max_dian list has entries, and it
                // is capped at Max_DianLiang.
                if (GameData.gamedata.max_dian.Count > 0)
                {
                    GameData.gamedata.Now_DianLiang++;
                    int shang = GameData.gamedata.Max_DianLiang;
                    if (GameData.gamedata.Now_DianLiang > shang)
                    {
                        GameData.gamedata.Now_DianLiang = shang;
                    }
                    GameData.gamedata.ui_top.ui_dianliang ();
                    if (GameData.gamedata.IS_Texiao)
                    {
                        Quaternion jiaodu = new Quaternion ();
                        jiaodu.eulerAngles = new Vector3 (65, 0, 0);
                        GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [58], transform.position, jiaodu);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Sets the tower's cooldown and mirrors it to the bar, if there is one. A later call
    /// overwrites an earlier one rather than adding to it.
    /// </summary>
    public void cd2 (float TIME)
    {
        if (cdtiao != null)
        {
            cdtiao.cd = TIME;
        }
        cd2_time = TIME;
    }
    /// <summary>
    /// Acts only below zong_maxdengji. The experience is scaled by zong_jingyan; an elemental tower
    /// forwards the scaled amount to its creator, whose JingYan scales it again. At most one level
    /// is gained per call and the leftover is discarded: with a threshold of 100, exp 90 plus 50
    /// raises the level once and leaves exp at 0.
    /// </summary>
    public void JingYan (long jingyan)
    {
        if (dengji < zong_maxdengji)
        {
            if (yuansu_tadata == null)
            {
                exp += zong_jingyan (jingyan);
            }
            else
            {
                yuansu_tadata.JingYan (zong_jingyan (jingyan));
            }
            if (exp < 0)
            {
                exp = 0;
            }
            JY_data = 0;
            if (exp >= TD_static.jingyan (dengji) * jingyan_beishu)
            {
                dengji++;
                zong_dengji++;
                exp = 0;
                SJD_Now += SJD_MJ;
                // On reaching the cap, the bar shows the star marker and Xing_JN tries to add the
                // max-level skill.
                if (dengji >= zong_maxdengji)
                {
                    cdtiao.Get_Xing.gameObject.SetActive (true);
                    if (Upgrade_weapons.Count == 0)
                    {
                        cdtiao.Get_Xing_2.gameObject.SetActive (true);
                    }
                    if (!IS_xingJi)
                    {
                        Xing_JN ();
                    }
                }
                // For types with a positive ZhongJi, every level-up before IS_zongJi is set calls
                // ZJJN and then NEW. This happens even when ZJJN adds nothing because zong_dengji
                // is still below 300.
                if (TD_static.ZhongJi (ta_fl) > 0)
                {
                    if (!IS_zongJi)
                    {
                        ZJJN ();
                        NEW ();
                    }
                }
            }
        }
    }
    /// <summary>
    /// 宗们初始技能的接口
    /// </summary>
    public void ZJJN ()
    {
        // Adds one type-specific passive skill once zong_dengji reaches 300 and TD_static.ZhongJi
        // is positive. IS_zongJi prevents repeats. JingYan calls NEW afterwards so the skill's
        // 更换技能启动 effect is applied.
        if (zong_dengji >= 300 && TD_static.ZhongJi (ta_fl) > 0)
        {
            JiNeng jn = new JiNeng ();
            switch (ta_fl)
            {
                case TA_FL.枪:
                    jn.set_jineng (jineng.火力全开, this);
                    break;
                case TA_FL.弓:
                    jn.set_jineng (jineng.迅速填充, this);
                    break;
                case TA_FL.近战:
                    jn.set_jineng (jineng.背水一战, this);
                    break;
                case TA_FL.喷射:
                    jn.set_jineng (jineng.液体腐蚀, this);
                    break;
                case TA_FL.炸弹:
                    jn.set_jineng (jineng.弹药仓库, this);
                    break;
                case TA_FL.能量:
                    jn.set_jineng (jineng.超越极限, this);
                    break;
                case TA_FL.资源:
                    jn.set_jineng (jineng.恭喜发财, this);
                    break;
                case TA_FL.电:
                    jn.set_jineng (jineng.电磁, this);
                    break;
            }
            beidong.Add (jn);
            IS_zongJi = true;
        }
    }
    public void Xing_JN ()
    {
        // Adds the max-level skill for the tower's type only when the matching flag in
        // GameData.gamedata.game_xkj is on. If the flag is off, IS_xingJi stays false, and the
        // next call from Start or JingYan tries again. Each branch calls NEW itself, and types not
        // listed get nothing.
        if (dengji >= zong_maxdengji)
        {
            if (!IS_xingJi)
            {
                JiNeng jn = new JiNeng ();
                switch (ta_fl)
                {
                    case TA_FL.弓:
                        if (GameData.gamedata.game_xkj.xj_xingbiao)
                        {
                            jn.set_jineng (jineng.星标, this);
                            beidong.Add (jn);
                            IS_xingJi = true;
                            NEW ();
                        }
                        break;
                    case TA_FL.枪:
                        if (GameData.gamedata.game_xkj.xj_shouji)
                        {
                            jn.set_jineng (jineng.首级, this);
                            beidong.Add (jn);
                            IS_xingJi = true;
                            NEW ();
                        }

                        break;
                    case TA_FL.近战:
                        if (GameData.gamedata.game_xkj.xj_zhansha)
                        {
                            jn.set_jineng (jineng.斩杀, this);
                            beidong.Add (jn);
                            IS_xingJi = true;
                            NEW ();
                        }

                        break;
                    case TA_FL.炸弹:
                        if (GameData.gamedata.game_xkj.xj_jisuzhadan)
                        {
                            jn.set_jineng (jineng.集束炸弹, this);
                            beidong.Add (jn);
                            IS_xingJi = true;
                            NEW ();
                        }

                        break;
                    case TA_FL.能量:
                        if (GameData.gamedata.game_xkj.xj_linghunshouge)
                        {
                            jn.set_jineng (jineng.灵魂收割, this);
                            beidong.Add (jn);
                            IS_xingJi = true;
                            NEW ();
                        }

                        break;
                    case TA_FL.资源:
                        if (GameData.gamedata.game_xkj.xj_xingyun)
                        {
                            jn.set_jineng (jineng.幸运一击, this);
                            beidong.Add (jn);
                            IS_xingJi = true;
                            NEW ();
                        }

                        break;
                    case TA_FL.电:
                        if (GameData.gamedata.game_xkj.xj_dianciti)
                        {
                            jn.set_jineng (jineng.电磁体, this);
                            beidong.Add (jn);
                            IS_xingJi = true;
                            NEW ();
                        }

                        break;
                }
            }
        }
    }
    public void NEW ()
    {
        // Rebuilds all derived bonuses from scratch. Every JIACHENG field and skill parameter is
        // zeroed and the default bullet effects are restored. Then each skill in sueiji, followed
        // by beidong, reapplies itself with JN_SY.更换技能启动. Without the reset, bonuses would stack
        // on each call, so run it after any change to the skill lists.
        if (ta_fl != TA_FL.元素 && ta_fl != TA_FL.辅助)
        {
            leida.Chu ();
        }
        JIACHENG_gongji = 0;
        JIACHENG_sudu = 0;
        JIACHENG_fanwei = 0;
        JIACHENG_jineng = 0;
        JIACHENG_B_lv = 0;
        JIACHENG_B_shang = 0;
        JIACHENG_GongJiMuBiaoShu = 0;
        JIACHENG_DNACANG_MAX = 0;
        JIACHENG_DNACANG_HUANDAN_sudu = 0;
        JIACHENG_Po_jia = 0;
        jingyan_jiacheng = 0;
        Texiao_duenji = 0;
        JIACHENG_MAXDENGJI = 0;
        // Skill parameters are reset only when their skill slot is filled. The accessors ignore
        // writes to empty slots in any case.
        if (dongneng != null)
        {
            dongneng_JL = 0;
        }
        if (huo != null)
        {
            Texiao_huo = 0;
            Texiao_huo_gd = 0;
        }
        if (zhuanquan != null)
        {
            Texiao_zhuanquan = 0;
            texiao_zhuanquan_sh = 0;
        }
        if (sougua != null)
        {
            texiao_sougua = 0;
            texiao_sougua_xs = 0;
        }
        if (lianshe != null)
        {
            texiao_lianshe = 0;
        }
        if (ranshao != null)
        {
            texiao_ranshao = 0;
        }
        if (hailiang != null)
        {
            texiao_hailiang_chufa = 0;
            texiao_hailiang_shuliang = 0;
        }
        if (guafeng != null)
        {
            texiao_guafeng_chufalv = 0;
            texiao_guafeng_xishu = 0;
        }
        if (fennu != null)
        {
            texiao_fennu = 0;
        }
        if (poduen != null)
        {
            texiao_poduen = 0;
        }
        if (she != null)
        {
            texiao_she = 0;
        }
        if (zhisi != null)
        {
            texiao_zhisi_L = 0;
            texiao_zhisi_S = 0;
        }
        if (shangkou != null)
        {
            texiao_shang_L = 0;
            texiao_shang_BUFF = 0;
            texiao_shang_G = 0;
            texiao_shang_Z = 0;
        }
        if (huoyanxianji != null)
        {
            texiao_xianji_L = 0;
            texiao_xianji_xs = 0;
        }
        if (dongjie != null)
        {
            texiao_dongjie_xs = 0;
        }
        if (silie != null)
        {
            texiao_silie_xs = 0;
        }
        if (huoyuansu != null)
        {
            huoyuansu_L = 0;
            huoyuansu_gj_xs = 0;
            huoyuansu_gs = 0;
            huoyuansu_fw = 0;
            huoyuansu_time = 0;
            huoyuansu_sh = 0;
        }
        if (shueiyuansu != null)
        {
            shueiyuansu_L = 0;
            shueiyuansu_gj_xs = 0;
            shueiyuansu_gs = 0;
            shueiyuansu_fw = 0;
            shueiyuansu_time = 0;
        }
        if (fengyuansu != null)
        {
            fengyuansu_L = 0;
            fengyuansu_gj_xs = 0;
            fengyuansu_gs = 0;
            fengyuansu_fw = 0;
            fengyuansu_time = 0;
        }
        if (TeXiao_Du != null)
        {
            TeXiao_Du.du_sh = 0;
            TeXiao_Du.du_time = 0;
        }
        if (TeXiao_Bing != null)
        {
            TeXiao_Bing.bing_sh = 0;
            TeXiao_Bing.bing_time = 0;
            TeXiao_Bing.sh_xishu = 0;
        }
        if (texiao_longjuanfeng != null)
        {
            texiao_longjuanfeng.qk ();
        }
        // Not tied to a skill slot, so it is reset unconditionally.
        texiao_tanshe = 0;
        if (dadi != null)
        {
            texiao_dadi = 0;
        }
        if (sueijia != null)
        {
            texiao_sueijia_jl = 0;
            texiao_sueijia_xishu = 0;
        }
        if (fadian != null)
        {
            fadian_l = 0;
        }
        if (dianchi != null)
        {
            dianchi_l = 0;
        }
        // Defaults are set before the skills run, so a skill can replace the normal or crit effect
        // type.
        xiaoguo_no = zidan_xiaoguo.普攻;
        B_xiaoguo_no = zidan_xiaoguo.暴击;
        for (int i_ = 0; i_ < sueiji.Count; i_++)
        {
            sueiji [i_].xiaoguo (this, JN_SY.更换技能启动);
        }
        for (int i_ = 0; i_ < beidong.Count; i_++)
        {
            beidong [i_].xiaoguo (this, JN_SY.更换技能启动);
        }
    }
    /// <summary>
    /// Runs one timed tick, then destroys the tower once yuansu_time is below zero. Thread_JISHI
    /// lowers that value only for TA_FL.元素 towers.
    /// </summary>
    void JISHI ()
    {
        Thread_JISHI ();
        if (yuansu_time < 0)
        {
            Destroy (gameObject);
        }
    }
    void Thread_JISHI ()
    {
        // Clears the stat caches first, so the zong_* values read below, and until the next tick,
        // reflect the current bonuses.
        z_data ();
        // Each aura bonus stays while its time is positive. The first tick that finds the time at
        // or below zero clears both the time and the bonus, so a bonus lasts until the tick after
        // its time runs out.
        if (Guanghuan_gongji_time > 0)
        {
            Guanghuan_gongji_time -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else
        {
            Guanghuan_gongji_time = 0;
            Guanghuan_gongji = 0;
        }
        if (Guanghuan_sudu_time > 0)
        {
            Guanghuan_sudu_time -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else
        {
            Guanghuan_sudu_time = 0;
            Guanghuan_sudu = 0;
        }
        if (Guanghuan_jineng_time > 0)
        {
            Guanghuan_jineng_time -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else
        {
            Guanghuan_jineng_time = 0;
            Guanghuan_jineng = 0;
        }
        if (Guanghuan_fanwei_time > 0)
        {
            Guanghuan_fanwei_time -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else
        {
            Guanghuan_fanwei_time = 0;
            Guanghuan_fanwei = 0;
        }
        if (Guanghuan_chongneng_time > 0)
        {
            Guanghuan_chongneng_time -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else
        {
            Guanghuan_chongneng_time = 0;
            Guanghuan_chongneng = 0;
        }
        if (tuhao_jc_time > 0)
        {
            tuhao_jc_time -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else
        {
            tuhao_jc_time = 0;
            tuhao_jc_xs = 0;
        }
        if (texiao_tuhao_nowcd > 0)
        {
            texiao_tuhao_nowcd -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else
        {
            texiao_tuhao_nowcd = 0;
        }
        // Counts the linhun buff down. Once it is over, hides its effect object on every tick.
        if (linhun != null && linhun_BUFF_time > 0)
        {
            linhun_BUFF_time -= NEW_TIME_GO * UI_BIANSU.SU;
        }
        else if (linghun_buff != null)
        {
            linghun_buff.SetActive (false);
        }
        // dianliao: when its cooldown is over and the radar has targets, spends a share of the
        // current electricity on an area strike around a random radar target.
        if (dianliao != null)
        {
            if (dianliao_S_n > 0)
            {
                dianliao_S_n -= NEW_TIME_GO * UI_BIANSU.SU;
            }
            else if (leida.leida.Count > 0)
            {
                // The cost is dianliao_DL times the current pool, truncated, and it must exceed 2.
                // A pool of 50 with DL 0.1 costs 5.
                int xiaohao = (int)(GameData.gamedata.Now_DianLiang * dianliao_DL);
                if (xiaohao > 2 && GameData.gamedata.Now_DianLiang >= xiaohao)
                {
                    float beishu = 4;
                    if (GameData.gamedata.game_xkj.dian_jineng)
                    {
                        beishu *= (1 + GameData.gamedata.game_xkj.dian_jineng_x);
                    }
                    // Damage is (zong_Gongji + zong_jineng*beishu) times (10+2*cost)/10, in long
                    // arithmetic. With attack 100, jineng 50, beishu 4 and cost 5, that is
                    // 300*20/10 = 600.
                    long shangshang = (long)(zong_Gongji + zong_jineng * beishu) * (10 + xiaohao * 2) / 10;
                    GameData.gamedata.Now_DianLiang -= xiaohao;
                    dianliao_S_n = dianliao_S;
                    Collider mubiao = leida.leida [UnityEngine.Random.Range (0, leida.leida.Count)];
                    GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [57], mubiao.transform.position, mubiao.transform.rotation);
                    // Hits active colliders on layer 9 within radius 10 of the chosen target.
                    Collider [] colls = Physics.OverlapSphere (mubiao.transform.position, 10, 1 << 9);
                    for (int j_ = 0; j_ < colls.Length; j_++)
                    {
                        if (colls [j_].gameObject.activeInHierarchy)
                        {
                            GuaiData guai = CHI.Get_CHI.GetChi_Guaidata (colls [j_].gameObject);
                            // A monster that died this frame is out of the pool: skip it.
                            if (guai == null) continue;
                            // Swaps the monster's hujia_ and mokang_ values before the magic
                            // damage is dealt.
                            int mokang = guai.mokang_;
                            int hujia = guai.hujia_;
                            guai.hujia_ = mokang;
                            guai.mokang_ = hujia;
                            guai.mofashanghai (shangshang, this);
                            if (chudian != null)
                            {
                                if (guai.Bing.bing_time>0||guai.dongjie>0)
                                {
                                    guai.mofashanghai (chudian_sh, this);
                                }
                            }
                            if (dianci != null)
                            {
                                // The dianci duration is 10 plus ZhongJi of TA_FL.电.
                                guai.dianci_time = 10 + TD_static.ZhongJi (TA_FL.电);
                                guai.LIJI_jiansu ();
                            }
                            if (dianciti != null)
                            {
                                // The power spent is added as stacks.
                                guai.dianciti_buff += xiaohao;
                                guai.dianchiti_SH += (long)((zong_Gongji + zong_jineng) * dianciti_x) * xiaohao;
                                guai.dianciti = this;
                            }
                        }
                    }
                }
            }
        }
        // zaoleipi strikes the collider returned by leida.HP_zueiduo. Its cost is based on the
        // maximum pool, not the current one.
        if (zaoleipi != null)
        {
            if (zaoleipi_S_n > 0)
            {
                zaoleipi_S_n -= NEW_TIME_GO * UI_BIANSU.SU;
            }
            else if (leida.HP_zueiduo())
            {
                // Max_DianLiang 40 with DL 0.1 costs 4. The strike needs a positive pool holding
                // at least that much.
                int xiaohao = (int)((float)GameData.gamedata.Max_DianLiang * zaoleipi_DL);
                if (GameData.gamedata.Now_DianLiang > 0 && GameData.gamedata.Now_DianLiang >= xiaohao)
                {
                    float beishu = 7f;
                    if (GameData.gamedata.game_xkj.dian_jineng)
                    {
                        beishu *= (1 + GameData.gamedata.game_xkj.dian_jineng_x);
                    }
                    // Damage is (attack*beishu + jineng*beishu) times (1+cost). With attack 100,
                    // jineng 50, beishu 7 and cost 4, that is 1050*5 = 5250.
                    long shangshang = (long)((zong_Gongji * beishu) +
                        (zong_jineng * beishu)) * (1 + xiaohao);
                    print ("遭雷劈：消耗电" + xiaohao + ";伤害" + shangshang);
                    GameData.gamedata.Now_DianLiang -= xiaohao;
                    zaoleipi_S_n = zaoleipi_S;
                    Collider mubiao = leida.HP_zueiduo ();
                    GameData.gamedata.chu_GameObject (GameData.gamedata.Texiao_on [56], mubiao.transform.position, mubiao.transform.rotation);
                    GuaiData guai = CHI.Get_CHI.GetChi_Guaidata (mubiao.gameObject);
                    // Sets the monster's hujia_leixing to ShuXing.火 before the damage.
                    guai.hujia_leixing = ShuXing.火;
                    guai.mofashanghai (shangshang, this);
                    if (chudian != null)
                    {
                        if (guai.Bing.bing_time>0||guai.dongjie>0)
                        {
                            guai.mofashanghai (chudian_sh, this);
                        }
                    }
                    if (dianci != null)
                    {
                        guai.dianci_time = 10 + TD_static.ZhongJi (TA_FL.电);
                        guai.LIJI_jiansu ();
                    }
                    if (dianciti != null)
                    {
                        guai.dianciti_buff += xiaohao;
                        guai.dianchiti_SH += (long)((zong_Gongji + zong_jineng) * dianciti_x) * xiaohao;
                        guai.dianciti = this;
                    }
                }
            }
        }
        if (ta_fl == TA_FL.元素)
        {
            if (!IS_yuansu_time)
            {
                // The subtraction is truncated per tick: 1.5*SU with SU 1 removes 1. The countdown
                // pauses while IS_yuansu_time is true.
                yuansu_time -= (int)(NEW_TIME_GO * UI_BIANSU.SU);
            }
        }
    }
    void GuangHuan ()
    {
        // Gives every skill its JN_SY.定时启动 call once per tick, sueiji first.
        for (int i_ = 0; i_ < sueiji.Count; i_++)
        {
            sueiji [i_].xiaoguo (this, JN_SY.定时启动);
        }
        for (int i_ = 0; i_ < beidong.Count; i_++)
        {
            beidong [i_].xiaoguo (this, JN_SY.定时启动);
        }
    }
    /// <summary>
    /// 重置钩子
    /// </summary>
    public void z_data ()
    {
        // Clears every zong_* cache so the next read recomputes. Thread_JISHI calls it on every
        // tick.
        z_DJ = 0;
        z_GJ = 0;
        z_GS = 0;
        z_FW = 0;
        z_JY = 0;
        z_ZH = 0;
        Z_bs = 0;
        leida.Chu ();
    }
    public int zong_maxdengji
    {
        get
        {
            // The cap is 10 + TD_static.ta_maxdengji(ta_fl) + JIACHENG_MAXDENGJI + a cyjx bonus.
            // The bonus is cyjx_jc truncated, at least 1, and applies only while Gs_cyjx has
            // entries. For example, 10+20+0+1 gives 31.
            if (z_DJ > 0)
            {
                return z_DJ;
            }
            int cyjx_shu = 0;
            if (GameData.gamedata.Gs_cyjx.Count > 0)
            {
                cyjx_shu = (int)GameData.gamedata.cyjx_jc;
                if (cyjx_shu < 1)
                {
                    cyjx_shu = 1;
                }
            }                
            z_DJ = 10 + TD_static.ta_maxdengji (ta_fl) + JIACHENG_MAXDENGJI + cyjx_shu;
            return z_DJ;
        }
    }
    public long zong_jingyan (long jingyan)
    {
        // The multiplier is chengzhang.jiacheng (when present) + TD_static.jingyanbeilv +
        // jingyan_jiacheng + 0.01 per wave in now_bo, cached in z_JY. The result truncates to
        // whole percent: z_JY 1.257 becomes 125, so 10 experience gives 10*125/100 = 12. Negative
        // results return 0.
        if (z_JY == 0)
        {
            if (chengzhang != null)
            {
                z_JY = chengzhang.jiacheng;
            }
            z_JY += TD_static.jingyanbeilv (ta_fl) + jingyan_jiacheng + 
                GameData.gamedata.gamechuguai.now_bo*0.01f;
        }
        long jingyan_zong = jingyan * (int)(z_JY * 100) / 100;
        if (jingyan_zong < 0)
        {
            jingyan_zong = 0;
        }
        return jingyan_zong;
    }
    /// <summary>
    /// 整理攻击乘法和攻击加成
    /// </summary>
    /// <value>The zong gongji.</value>
    public int zong_Gongji
    {
        get
        {
            // Base attack plus ZUEIHOU_gongji percent of base, dieGuai*texiao_she, and the flat
            // and aura bonuses. Then the bsyz and shouji flat bonuses are added, and the guwu,
            // huihuo and tuhao multipliers apply in that order. For example, base 200 at 50% gives
            // 300; a flat 20 makes 320, and guwu 1.5 makes 480.
            if (z_GJ > 0)
            {
                return z_GJ;
            }
            // Elemental towers take their creator's zong_jineng times yuansu_gj_xs. This path is
            // not cached.
            if (ta_fl == TA_FL.元素 && yuansu_tadata != null)
            {
                return (int)((float)yuansu_tadata.zong_jineng * yuansu_gj_xs);
            }
            z_GJ = (int)(jichu_gongji2 + GameData.gamedata.dieGuai * texiao_she + ZUEIHOU_gongji * 0.01f * jichu_gongji2 + JIACHENG_gongji + Guanghuan_gongji);
            if (bsyz != null)
            {
                z_GJ += bsyz_sh;
            }
            z_GJ += shouji_gongji;
            if (guwu != null)
            {
                z_GJ = (int)(z_GJ * guwu.jiacheng);
            }
            if (texiao_huihuo != null)
            {
                if (texiao_huihuo.get_jineng == jineng.乾坤1 || texiao_huihuo.get_jineng == jineng.乾坤2 || texiao_huihuo.get_jineng == jineng.乾坤3)
                {
                    if (texiao_huihuo_IS)
                    {
                        z_GJ = (int)(z_GJ * (texiao_huihuo_xs + 1));
                    }
                }
            }
            if (tuhao_jc_time > 0)
            {
                z_GJ = (int)(z_GJ * (tuhao_jc_xs + 1));
            }
            return z_GJ;
        }
    }
    /// <summary>
    /// 整理攻击速度乘法和加成
    /// </summary>
    /// <value>The zong sudu.</value>
    public float zong_sudu
    {
        get
        {
            // Base speed plus its percentage, flat and aura bonuses, multiplied by jili, plus 1
            // during the linhun buff, capped at 20. Base 1 at 100% gives 2, and jili 1.5 makes it
            // 3. The cap keeps kaihuo's cooldown at 0.05 s or more.
            if (z_GS > 0)
            {
                return z_GS;
            }
            z_GS = jichu_sudu2 + ZUEIHOU_sudu * 0.01f * jichu_sudu2 + JIACHENG_sudu + Guanghuan_sudu;
            if (jili != null)
            {
                z_GS *= jili.jiacheng;
            }

            if (linhun != null)
            {
                if (linhun_BUFF_time > 0)
                {
                    z_GS++;
                }
            }
            if (z_GS>20)
            {
                z_GS = 20;
            }
            return z_GS;
        }
    }
    /// <summary>
    /// 整理攻击范围乘法和加成
    /// </summary>
    /// <value>The zong fanwei.</value>
    public int zong_fanwei
    {
        get
        {
            // Same shape as zong_sudu but without a cap, truncated to int after the fanwei
            // multiplier.
            if (z_FW > 0)
            {
                return z_FW;
            }
            z_FW = (int)(jichu_fanwei2 + ZUEIHOU_fanwei * 0.01f * jichu_fanwei2 + JIACHENG_fanwei + Guanghuan_fanwei);
            if (fanwei != null)
            {
                z_FW = (int)(z_FW * fanwei.jiacheng);
            }
            return z_FW;
        }
    }
    /// <summary>
    /// 整理智商乘法和加成
    /// </summary>
    /// <value>The zong jineng.</value>
    public int zong_jineng
    {
        get
        {
            // Base plus its percentage, flat and aura bonuses, then the tounao and tuhao
            // multipliers, each result truncated to int.
            if (z_ZH > 0)
            {
                return z_ZH;
            }
            z_ZH = (int)(jichu_jineng2 + ZUEIHOU_jineng * 0.01f * jichu_jineng2 + JIACHENG_jineng + Guanghuan_jineng);
            if (tounao != null)
            {
                z_ZH = (int)(z_ZH * tounao.jiacheng);
            }
            if (tuhao_jc_time > 0)
            {
                z_ZH = (int)(z_ZH * (tuhao_jc_xs + 1));
            }
            return z_ZH;
        }
    }
    /// <summary>
    /// 总暴击率
    /// </summary>
    /// <value>The zong baoji lv.</value>
    public int zong_baoji_lv
    {
        get
        {
            return JIACHENG_B_lv;
        }
    }
    /// <summary>
    /// 暴击伤害（总值）
    /// </summary>
    public float zong_baoji_sh
    {
        get
        {            
            // Computed as 1 + JIACHENG_B_shang + hlqk_bs, so with no bonuses the value is 1.
            // Bonuses of 0.5 and 1.0 give 2.5.
            if (Z_bs > 0)
            {
                return Z_bs;
            }
            Z_bs = JIACHENG_B_shang + hlqk_bs + 1f;
            return Z_bs;
        }
    }
    /// <summary>
    /// 宗攻击目标数量
    /// </summary>
    public int zong_gongjimubiaoshu
    {
        get
        {
            // Always at least one target.
            return 1 + JIACHENG_GongJiMuBiaoShu;
        }
    }
    public du zong_texiao_du
    {
        get
        {
            return TeXiao_Du;
        }
    }
    public bing zong_texiao_bing
    {
        get
        {
            return TeXiao_Bing;
        }
    }
    public int zong_dancangmax
    {
        get
        {
            // DNACANG_MAX + its flat bonus + the dyck share + x_dc. The dyck share is
            // DNACANG_MAX*dyck_jc truncated, at least 1, and applies only while Gs_dyck has
            // entries. So 10 + 2 + 5 (jc 0.5) + 0 gives 17. It is not cached and is recomputed on
            // every read.
            int dyck_shu = 0;
            if (GameData.gamedata.Gs_dyck.Count > 0)
            {
                dyck_shu = (int)(DNACANG_MAX * GameData.gamedata.dyck_jc);
                if (dyck_shu < 1)
                {
                    dyck_shu = 1;
                }
            }
            return DNACANG_MAX + JIACHENG_DNACANG_MAX + dyck_shu + x_dc;
        }
    }
    public int zong_pojia
    {
        get
        {
            return JIACHENG_Po_jia;
        }
    }
    public float zong_huandansudu
    {
        get
        {
            // Sum of the base, aura and flat bonuses, the xstc share (base*xstc_jc while Gs_xstc
            // has entries) and x_hd. danjia's reload cooldown is its inverse, so 0.5+0.5 gives 1
            // s.
            float xstc_shu = 0;
            if (GameData.gamedata.Gs_xstc.Count > 0)
            {
                xstc_shu = GameData.gamedata.xstc_jc * DNACANG_HUANDAN_sudu;
            }
            return DNACANG_HUANDAN_sudu + Guanghuan_chongneng + JIACHENG_DNACANG_HUANDAN_sudu + xstc_shu + x_hd;
        }
    }
    void OnDestroy ()
    {
        // Removes this tower and its lixi and tuhao objects from GameData's shared lists,
        // refreshes the tuhao shortcut and the electricity display, then unregisters the tower
        // from CHI.
        GameData.gamedata.gamechuguai.bo_money_xs.Remove (texiao_lixi);
        GameData.gamedata.Gs_xstc.Remove (this);
        GameData.gamedata.Gs_dyck.Remove (this);
        GameData.gamedata.Gs_cyjx.Remove (this);

        GameData.gamedata.max_dian.Remove (this);
        GameData.gamedata.max_cdian.Remove (this);
        if (texiao_tuhao != null)
        {
            GameData.gamedata.hao_kjj.Remove (texiao_tuhao);
            GameData.gamedata.hao_kuaijie_ ();
        }
        if (GameData.gamedata != null)
        {
            if (GameData.gamedata.ui_top != null)
            {
                GameData.gamedata.ui_top.ui_dianliang ();
            }
        }
        CHI.Get_CHI.CHI_Tadata.Remove (this);
    }
}
