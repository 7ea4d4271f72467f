/*
 * Holds the running state of one match and makes it reachable through the static gamedata
 * instance, which Awake sets. Start applies the stored player settings. It then either restores a
 * match from the "zhandou_save" record or seeds a new one from the level table in TD_static, and
 * afterwards sets up the five cooldown buttons in the upgrade panel. FixedUpdate ticks those
 * cooldowns and the power recharge. LateUpdate prunes pooled objects and writes a save once
 * now_save is raised. Counters and current power are stored as value * zz1 + zz2 with zz1 and zz2
 * shared in TD_static, so they must only be touched through their properties; Save_Game and
 * Load_Game copy the same fields in both directions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using game;

/// <summary>
/// 游戏数据类
/// </summary>
public class GameData : MonoBehaviour
{
    public string JiQiao_BT;
    public string JiQiao_NR;

    public Transform tran;
    /// <summary>
    /// Assigned in Awake, so other components can reach this object through it once the scene's
    /// instance has woken; a later instance overwrites it.
    /// </summary>
    public static GameData gamedata;

    public Camera camera_1;
    public GameCtrl gamectrl;
    public GameSource gamesource;
    public GameChuguai gamechuguai;
    public GONGJI JINENG;
    public Game_Victory gamevictory;
    public Game_zuhe gamezuhe;

    /// <summary>
    /// Save_Game records these buildings by array index, and Load_Game restores them by the same
    /// index, also resolving a tower's tile through YD_on. The array must therefore keep its order
    /// and length between a save and its load.
    /// </summary>
    public JianZhu[] yidong_jianzhu;

    /// <summary>
    /// Tech levels are saved in this array's order and read back as save.gamekeji[i] for each
    /// element, so the saved list must be at least as long as this array.
    /// </summary>
    public Game_Keji[] game_keji;

    /// <summary>
    /// 怪物预设
    /// </summary>
    public GameObject[] Guai;

    /// <summary>
    /// 塔预设
    /// </summary>
    public GameObject[] Ta;

    /// <summary>
    /// 怪物特效，特效开关开启激活！
    /// </summary>
    public GameObject[] Texiao_on;

    public Sprite[] tupian;

    /// <summary>
    /// 临时数据
    /// </summary>
    [SerializeField]
    private bool IS_DXC;
    /// <summary>
    /// Seconds a pooled object may sit in CHI_GameObject before chi_maxtime_Destroy destroys it.
    /// </summary>
    public float DieGuai_Time;
    /// <summary>
    /// Parent given to objects that chu_GameObject creates with Instantiate; reused pooled objects
    /// keep whatever parent they already had.
    /// </summary>
    public Transform dxc_lujing;


    /// <summary>
    /// 地图
    /// </summary>
    public int map;

    /// <summary>
    /// Raw encoded value. Example with zz1 = 6 and zz2 = 5: setting money to 250 stores 250 * 6 + 5
    /// = 1505, and reading gives (1505 - 5) / 6 = 250.
    /// </summary>
    private int money_;
    /// <summary>
    /// 现金数
    /// </summary>
    public int money
    {
        // Integer division, so the getter only returns the original number while zz1 and zz2 are
        // the same as when it was stored. This is why Load_Game sets them before assigning any
        // counter.
        get { return (money_ - zz2) / zz1; }
        set { money_ = value * zz1 + zz2; }
    }
    /// <summary>
    /// Both halves of the pair live in TD_static and are shared by every encoded property here. zz1
    /// must be nonzero before any getter runs, since each getter divides by it.
    /// </summary>
    private int zz1 { get { return TD_static.zz1; } set { TD_static.zz1 = value; } }
    private int zz2 { get { return TD_static.zz2; } set { TD_static.zz2 = value; } }


    /// <summary>
    /// This and the next four backing fields use the same encoding as money_. A raw zero reads back
    /// as (0 - zz2) / zz1; with 6 and 5 that is -5 / 6, which truncates to 0. Start or Load_Game
    /// therefore assigns each one through its property before play.
    /// </summary>
    private int nowGuai_;
    /// <summary>
    /// 当前怪物数量
    /// </summary>
    public int nowGuai
    {
        get { return (nowGuai_ - zz2) / zz1; }
        set { nowGuai_ = value * zz1 + zz2; }
    }

    private int maxGuai_;
    /// <summary>
    /// 最大怪物数量
    /// </summary>
    public int maxGuai
    {
        get { return (maxGuai_ - zz2) / zz1; }
        set { maxGuai_ = value * zz1 + zz2; }
    }

    private int dieGuai_;
    /// <summary>
    /// 击杀怪物数量
    /// </summary>
    public int dieGuai
    {
        get { return (dieGuai_ - zz2) / zz1; }
        set { dieGuai_ = value * zz1 + zz2; }
    }

    private int ta_renkou_max_;
    /// <summary>
    /// 人口上限
    /// </summary>
    public int ta_renkou_max
    {
        get { return (ta_renkou_max_ - zz2) / zz1; }
        set { ta_renkou_max_ = value * zz1 + zz2; }
    }

    private int ta_renkou_now_;
    /// <summary>
    /// 人口当前
    /// </summary>
    public int ta_renkou_now
    {
        get { return (ta_renkou_now_ - zz2) / zz1; }
        set { ta_renkou_now_ = value * zz1 + zz2; }
    }

    /// <summary>
    /// Twelve slots, each starting at -1. The getter returns this same array object, so callers
    /// change its elements in place; ta_maxdengji_ and ZongJi_ follow the same pattern.
    /// </summary>
    private float[] jingyanbeilv_ = new float[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    /// <summary>
    /// 经验倍率
    /// </summary>
    public float[] jingyanbeilv { get { return jingyanbeilv_; } }

    private int[] ta_maxdengji_ = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    /// <summary>
    /// 最大等级
    /// </summary>
    public int[] ta_maxdengji { get { return ta_maxdengji_; } }

    private int[] ZongJi_ = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    /// <summary>
    /// 等级总计
    /// </summary>
    public int[] ZongJi { get { return ZongJi_; } }

    /// <summary>
    /// 当前场景人口购买上限
    /// </summary>
    public int ta_renkou_goumai;

    /// <summary>
    /// 指示箭头
    /// </summary>
    [SerializeField]
    public GameObject zhishi_jiantou;

    /// <summary>
    /// Refreshed after money changes through ui_new and huantong_ui, and used for the top-bar
    /// messages.
    /// </summary>
    public UI_Top ui_top;
    /// <summary>
    /// 存档 失败 胜利的 提示
    /// </summary>
    [SerializeField]
    private Animation save_tishi;

    /// <summary>
    /// Load_Game calls button_start on this when the saved match had already begun.
    /// </summary>
    [SerializeField]
    private BUTTON_nextbo button_newxt_start;

    /// <summary>
    /// Music source. new_shezhi sets it to 0 or 0.2 from the IS_Yinle preference.
    /// </summary>
    [SerializeField]
    private AudioSource yinle;
    /// <summary>
    /// 换铜币
    /// </summary>
    public void Cick_huantong()
    {
        // Both limits must hold: exchanges remaining this match, and at least 1000 keyanbi in the
        // cached persistent record.
        if (huantong_cishu_now < huantong_cishu_max && TD_static.static_GAMEDATASAVE.keyanbi >= 1000)
        {
            // The persistent record is loaded, reduced by 1000 and saved in that order, so the
            // spend is written back before any coins are granted.
            TD_static.Load_GAMESAVEDATA();
            TD_static.static_GAMEDATASAVE.keyanbi -= 1000;
            TD_static.Save_GAMEDATASAVE();
            // The reward grows with the wave. On wave 3 it is 250 + 3 * 50 = 400 coins, and the
            // same amount is added to the tj_tongbi total.
            money += 250 + gamechuguai.now_bo * 50;
            tj_tongbi += 250 + gamechuguai.now_bo * 50;
            huantong_cishu_now += 1;
            gamesource.playsource(2, 1, 1);
            ui_top.top_tishi("使用（1000）银币兑换（" + (250 + gamechuguai.now_bo * 50) + "）铜币.", Color.green);
        }
        // The top bar is refreshed even when the exchange was refused, so the button state stays
        // current.
        ui_top.ui_new();
        ui_top.huantong_ui();
    }

    /// <summary>
    /// These three flags are set only by new_shezhi. IS_Texiao_chang follows the IS_Xuetiao
    /// preference, not one of its own.
    /// </summary>
    public bool IS_Texiao_chang;
    public bool IS_Jiadian;
    public bool IS_ShengYin;
    /// <summary>
    /// 怪物血条
    /// </summary>
    public bool IS_Xuetiao = true;
    /// <summary>
    /// 特效较少
    /// </summary>
    public bool IS_Texiao = true;
    /// <summary>
    /// 警报
    /// </summary>
    public bool IS_Jingbao = true;

    /// <summary>
    /// 存档标记
    /// </summary>
    public bool now_save;
    /// <summary>
    /// 暂停
    /// </summary>
    public bool Game_stop;

    /// <summary>
    /// 移动护盾的灵敏度，保存速度
    /// </summary>
    public float mingandu;

    /// <summary>
    /// 成就用的数据记录
    /// </summary>
    public int tj_tongbi;
    public int tj_boss;
    /// <summary>
    /// 换铜次数
    /// </summary>
    public int huantong_cishu_max;
    /// <summary>
    /// Compared with huantong_cishu_max in Cick_huantong, and carried through save and load so the
    /// limit survives a resumed match.
    /// </summary>
    public int huantong_cishu_now;

    /// <summary>
    /// 激励冷却
    /// </summary>
    private int jili = 0;
    /// <summary>
    /// Remaining cooldown in seconds, scaled by UI_BIANSU.SU. It keeps falling below zero, and a
    /// negative value means ready.
    /// </summary>
    private float jili_cd = 0;
    /// <summary>
    /// Reads the owned level from TD_static. At level 0 the button is hidden; otherwise it is shown
    /// empty, and the first use waits 60 seconds whatever the level.
    /// </summary>
    public void jili_new()
    {
        jili = TD_static.jili;
        if (jili > 0)
        {
            gamectrl.UI_SHENGJI.jili_button.gameObject.SetActive(true);
            gamectrl.UI_SHENGJI.jili_zhe.fillAmount = 0;
            jili_cd = 60;
        }
        else
        {
            gamectrl.UI_SHENGJI.jili_button.gameObject.SetActive(false);
        }
    }
    public void jili_update()
    {
        // Time is counted only while the match is not paused, and before the visibility check
        // below, so the cooldown keeps running while the panel is closed.
        if (!Game_stop)
        {
            jili_cd -= Time.deltaTime * UI_BIANSU.SU;
        }
        // With no level, or with the upgrade panel hidden, there is nothing to draw.
        if (jili == 0 || !gamectrl.UI_SHENGJI.gameObject.activeInHierarchy)
        {
            return;
        }
        // Towers of the 辅助 and 战术 categories cannot receive this effect. The button stays
        // disabled, but the fill still shows the cooldown.
        if (gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.辅助 || gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.战术)
        {
            gamectrl.UI_SHENGJI.jili_button.interactable = false;
            // The fill is remaining time over the full cooldown 120 - 3 * level. At level 5 the
            // full cooldown is 105 s, so 52.5 s left gives 0.5; the first 60 s wait starts at
            // about 0.57.
            gamectrl.UI_SHENGJI.jili_zhe.fillAmount = jili_cd / (120 - jili * 3);
            return;
        }
        if (jili_cd < 0)
        {
            // The button is re-enabled only on the switch from disabled, so later frames do not
            // keep resetting the fill.
            if (!gamectrl.UI_SHENGJI.jili_button.interactable)
            {
                gamectrl.UI_SHENGJI.jili_button.interactable = true;
                gamectrl.UI_SHENGJI.jili_zhe.fillAmount = 0;
            }
        }
        else
        {
            gamectrl.UI_SHENGJI.jili_button.interactable = false;
            gamectrl.UI_SHENGJI.jili_zhe.fillAmount = jili_cd / (120 - jili * 3);
        }
    }
    public void jili_click()
    {
        // Clicks are ignored while cooldown remains. A value of exactly 0 is accepted here even
        // though the update only enables the button below 0.
        if (jili_cd > 0)
        {
            return;
        }
        // Restarts the full level-dependent cooldown, then adds the JiLi effect component to the
        // tower selected in the panel and calls z_data on that tower.
        jili_cd = 120 - jili * 3;
        gamectrl.UI_SHENGJI.tadata.gameObject.AddComponent<JiLi>();
        gamectrl.UI_SHENGJI.tadata.z_data();
    }
   
    /// <summary>
    /// 鼓舞冷却
    /// </summary>
    private int guwu = 0;
    private float guwu_cd = 0;
    /// <summary>
    /// Same scheme as jili_new for the guwu level: hidden at 0, otherwise shown with a 60 s first
    /// wait.
    /// </summary>
    public void guwu_new()
    {
        guwu = TD_static.guwu;
        if (guwu > 0)
        {
            gamectrl.UI_SHENGJI.guwu_button.gameObject.SetActive(true);
            gamectrl.UI_SHENGJI.guwu_zhe.fillAmount = 0;
            guwu_cd = 60;
        }
        else
        {
            gamectrl.UI_SHENGJI.guwu_button.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Mirrors jili_update: it counts down only when not paused, keeps the button disabled for 辅助
    /// and 战术 towers, and uses 120 - 3 * guwu as the full cooldown for the fill.
    /// </summary>
    public void guwu_update()
    {
        if (!Game_stop)
            guwu_cd -= Time.deltaTime * UI_BIANSU.SU;
        if (guwu == 0 || !gamectrl.UI_SHENGJI.gameObject.activeInHierarchy)
        {
            return;
        }
        if (gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.辅助 || gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.战术)
        {
            gamectrl.UI_SHENGJI.guwu_button.interactable = false;
            gamectrl.UI_SHENGJI.guwu_zhe.fillAmount = guwu_cd / (120 - guwu * 3);
            return;
        }
        if (guwu_cd < 0)
        {
            if (!gamectrl.UI_SHENGJI.guwu_button.interactable)
            {
                gamectrl.UI_SHENGJI.guwu_button.interactable = true;
                gamectrl.UI_SHENGJI.guwu_zhe.fillAmount = 0;
            }
        }
        else
        {
            gamectrl.UI_SHENGJI.guwu_button.interactable = false;
            gamectrl.UI_SHENGJI.guwu_zhe.fillAmount = guwu_cd / (120 - guwu * 3);
        }
    }
    public void guwu_click()
    {
        if (guwu_cd > 0)
        {
            return;
        }
        // Restarts the cooldown and attaches a Guwu component to the selected tower before z_data
        // runs on it.
        guwu_cd = 120 - guwu * 3;
        gamectrl.UI_SHENGJI.tadata.gameObject.AddComponent<Guwu>();
        gamectrl.UI_SHENGJI.tadata.z_data();
    }

    /// <summary>
    /// 成长冷却
    /// </summary>
    private int chengzhang = 0;
    private float chengzhang_cd = 0;
    /// <summary>
    /// Same scheme as jili_new, driven by TD_static.chengzhang; chengzhang_update and
    /// chengzhang_click mirror the jili pair and add a ChengZhang component.
    /// </summary>
    public void chengzhang_new()
    {
        chengzhang = TD_static.chengzhang;
        if (chengzhang > 0)
        {
            gamectrl.UI_SHENGJI.chengzhang_button.gameObject.SetActive(true);
            gamectrl.UI_SHENGJI.chengzhang_zhe.fillAmount = 0;
            chengzhang_cd = 60;
        }
        else
        {
            gamectrl.UI_SHENGJI.chengzhang_button.gameObject.SetActive(false);
        }
    }
    public void chengzhang_update()
    {
        if (!Game_stop)
            chengzhang_cd -= Time.deltaTime * UI_BIANSU.SU;
        if (chengzhang == 0  || !gamectrl.UI_SHENGJI.gameObject.activeInHierarchy)
        {
            return;
        }
        if (gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.辅助 || gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.战术)
        {
            gamectrl.UI_SHENGJI.chengzhang_button.interactable = false;
            gamectrl.UI_SHENGJI.chengzhang_zhe.fillAmount = chengzhang_cd / (120 - chengzhang * 3);
            return;
        }
        if (chengzhang_cd < 0)
        {
            if (!gamectrl.UI_SHENGJI.chengzhang_button.interactable)
            {
                gamectrl.UI_SHENGJI.chengzhang_button.interactable = true;
                gamectrl.UI_SHENGJI.chengzhang_zhe.fillAmount = 0;
            }
        }
        else
        {
            gamectrl.UI_SHENGJI.chengzhang_button.interactable = false;
            gamectrl.UI_SHENGJI.chengzhang_zhe.fillAmount = chengzhang_cd / (120 - chengzhang * 3);
        }
    }
    public void chengzhang_click()
    {
        if (chengzhang_cd > 0)
        {
            return;
        }
        chengzhang_cd = 120 - chengzhang * 3;
        gamectrl.UI_SHENGJI.tadata.gameObject.AddComponent<ChengZhang>();
        gamectrl.UI_SHENGJI.tadata.z_data();
    }

    /// <summary>
    /// 头脑冷却
    /// </summary>
    private int tounao = 0;
    private float tounao_cd = 0;
    /// <summary>
    /// Same scheme as jili_new, driven by TD_static.tounao; the click adds a Tounao component to
    /// the selected tower.
    /// </summary>
    public void tounao_new()
    {
        tounao = TD_static.tounao;
        if (tounao > 0)
        {
            gamectrl.UI_SHENGJI.tounao_button.gameObject.SetActive(true);
            gamectrl.UI_SHENGJI.tounao_zhe.fillAmount = 0;
            tounao_cd = 60;
        }
        else
        {
            gamectrl.UI_SHENGJI.tounao_button.gameObject.SetActive(false);
        }
    }
    public void tounao_update()
    {
        if (!Game_stop)
            tounao_cd -= Time.deltaTime * UI_BIANSU.SU;
        if (tounao == 0  || !gamectrl.UI_SHENGJI.gameObject.activeInHierarchy)
        {
            return;
        }
        if (gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.辅助 || gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.战术)
        {
            gamectrl.UI_SHENGJI.tounao_button.interactable = false;
            gamectrl.UI_SHENGJI.tounao_zhe.fillAmount = tounao_cd / (120 - tounao * 3);
            return;
        }
        if (tounao_cd < 0)
        {
            if (!gamectrl.UI_SHENGJI.tounao_button.interactable)
            {
                gamectrl.UI_SHENGJI.tounao_button.interactable = true;
                gamectrl.UI_SHENGJI.tounao_zhe.fillAmount = 0;
            }
        }
        else
        {
            gamectrl.UI_SHENGJI.tounao_button.interactable = false;
            gamectrl.UI_SHENGJI.tounao_zhe.fillAmount = tounao_cd / (120 - tounao * 3);
        }
    }
    public void tounao_click()
    {
        if (tounao_cd > 0)
        {
            return;
        }
        tounao_cd = 120 - tounao * 3;
        gamectrl.UI_SHENGJI.tadata.gameObject.AddComponent<Tounao>();
        gamectrl.UI_SHENGJI.tadata.z_data();
    }

    /// <summary>
    /// 范围冷却
    /// </summary>
    private int fanwei = 0;
    private float fanwei_cd = 0;
    /// <summary>
    /// Same scheme as jili_new, driven by TD_static.fanwei; the click adds a Fanwei component to
    /// the selected tower.
    /// </summary>
    public void fanwei_new()
    {
        fanwei = TD_static.fanwei;
        if (fanwei > 0)
        {
            gamectrl.UI_SHENGJI.fanwei_button.gameObject.SetActive(true);
            gamectrl.UI_SHENGJI.fanwei_zhe.fillAmount = 0;
            fanwei_cd = 60;
        }
        else
        {
            gamectrl.UI_SHENGJI.fanwei_button.gameObject.SetActive(false);
        }
    }
    public void fanwei_update()
    {
        if(!Game_stop)
            fanwei_cd -= Time.deltaTime * UI_BIANSU.SU;
        if (fanwei == 0  || !gamectrl.UI_SHENGJI.gameObject.activeInHierarchy)
        {
            return;
        }
        if (gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.辅助 || gamectrl.UI_SHENGJI.tadata.ta_fl == TA_FL.战术)
        {
            gamectrl.UI_SHENGJI.fanwei_button.interactable = false;
            gamectrl.UI_SHENGJI.fanwei_zhe.fillAmount = fanwei_cd / (120 - fanwei * 3);
            return;
        }
        if (fanwei_cd < 0)
        {
            if (!gamectrl.UI_SHENGJI.fanwei_button.interactable)
            {
                gamectrl.UI_SHENGJI.fanwei_button.interactable = true;
                gamectrl.UI_SHENGJI.fanwei_zhe.fillAmount = 0;
            }
        }
        else
        {
            gamectrl.UI_SHENGJI.fanwei_button.interactable = false;
            gamectrl.UI_SHENGJI.fanwei_zhe.fillAmount = fanwei_cd / (120 - fanwei * 3);
        }
    }
    public void fanwei_click()
    {
        if (fanwei_cd > 0)
        {
            return;
        }
        fanwei_cd = 120 - fanwei * 3;
        gamectrl.UI_SHENGJI.tadata.gameObject.AddComponent<Fanwei>();
        gamectrl.UI_SHENGJI.tadata.z_data();
    }

    /// <summary>
    /// 弓 收集控制
    /// </summary>
    private List<TaData> xstc = new List<TaData>();
    /// <summary>
    /// Towers of the 弓 category gathered for the shared bonus below. The setter replaces the whole
    /// list object.
    /// </summary>
    public List<TaData> Gs_xstc { get { return xstc; } set { xstc = value; } }
    /// <summary>
    /// The bonus is ZhongJi(弓) * count / 100, capped at 0.4 + 0.03 * ZhongJi(弓). With level 5 and
    /// 12 towers the raw 0.6 exceeds the cap of 0.55, so 0.55 is returned; level 0 gives 0.
    /// </summary>
    public float xstc_jc
    {
        get
        {
            float jc = TD_static.ZhongJi(TA_FL.弓) * (float)xstc.Count / 100;
            if (jc > 0.4f + 0.03f * TD_static.ZhongJi(TA_FL.弓))
            {
                jc = 0.4f + 0.03f * TD_static.ZhongJi(TA_FL.弓);
            }
            return jc;
        }
    }

    /// <summary>
    /// 炸弹 收集控制
    /// </summary>
    private List<TaData> dyck = new List<TaData>();
    public List<TaData> Gs_dyck { get { return dyck; } set { dyck = value; } }
    /// <summary>
    /// No cap. Level 3 with 4 towers gives 3 * 4 * 0.02 = 0.24.
    /// </summary>
    public float dyck_jc
    {
        get
        {
            return TD_static.ZhongJi(TA_FL.炸弹) * (float)dyck.Count * 0.02f;
        }
    }

    /// <summary>
    /// 能量 收集控制
    /// </summary>
    private List<TaData> cyjx = new List<TaData>();
    public List<TaData> Gs_cyjx { get { return cyjx; } set { cyjx = value; } }
    /// <summary>
    /// The bonus is ZhongJi(能量) * count * 0.4, capped at 20 + 3 * ZhongJi(能量). With level 4 and 25
    /// towers the raw 40 is cut to the cap of 32.
    /// </summary>
    public float cyjx_jc
    {
        get
        {
            float jc = TD_static.ZhongJi(TA_FL.能量) * (float)cyjx.Count * 0.4f;
            if (jc > 20f + 3f * TD_static.ZhongJi(TA_FL.能量))
            {
                jc = 20f + 3f * TD_static.ZhongJi(TA_FL.能量);
            }
            return jc;
        }
    }
    /// <summary>
    /// 充电部分
    /// </summary>
    private List<TaData> MAX_DIAN = new List<TaData>();
    /// <summary>
    /// Towers that add battery capacity. Entries may be destroyed towers, which Unity's == reports
    /// as null, so readers skip them.
    /// </summary>
    public List<TaData> max_dian { get { return MAX_DIAN; } set { MAX_DIAN = value; } }
    /// <summary>
    /// Capacity is the sum of dianchi_l over the live entries; an empty list gives 0.
    /// </summary>
    public int Max_DianLiang
    {
        get
        {
            int f = 0;
            for (int i = 0; i < MAX_DIAN.Count; i++)
            {
                if (MAX_DIAN[i] != null)
                {
                    f += MAX_DIAN[i].dianchi_l;
                }
            }
            return f;
        }
    }
    private float Now_DianLiang_;
    /// <summary>
    /// Same encoding as the integer counters, but in float, so no truncation happens on read.
    /// </summary>
    public float Now_DianLiang { get { return (Now_DianLiang_ - zz2) / zz1; } set { Now_DianLiang_ = value * zz1 + zz2; } }
    /// <summary>
    /// Towers that generate power; with none, chongdian_update never charges.
    /// </summary>
    private List<TaData> MAX_CDIAN = new List<TaData>();
    public List<TaData> max_cdian { get { return MAX_CDIAN; } set { MAX_CDIAN = value; } }
    /// <summary>
    /// The sum of fadian_l over live entries, raised 3 % per level of the "电-发电效率" tech. For
    /// example, a sum of 10 at level 5 gives 10 * 1.15 = 11.5 per tick.
    /// </summary>
    public float Max_CDianLiang
    {
        get
        {
            float f = 0;
            for (int i = 0; i < MAX_CDIAN.Count; i++)
            {
                if (MAX_CDIAN[i] != null)
                {
                    f += MAX_CDIAN[i].fadian_l;
                }
            }
            f *= 1 + TD_static.Keji("电-发电效率") * 0.03f;
            return f;
        }
    }
    private float chongdian_cd;
    /// <summary>
    /// Adds one generation tick per second of scaled game time while below capacity. When full, the
    /// cooldown is not reset, so the check runs again every FixedUpdate.
    /// </summary>
    private void chongdian_update()
    {
        if(!Game_stop)
            chongdian_cd -= Time.deltaTime * UI_BIANSU.SU;
        if (chongdian_cd > 0 || MAX_CDIAN.Count <= 0)
        {
            return;
        }
        //充电
        int dianliang_x = Max_DianLiang;
        // Charge is clamped to capacity. With capacity 50, charge 45 and rate 11.5, the sum of
        // 56.5 is cut back to 50.
        if (Now_DianLiang < dianliang_x)
        {
            Now_DianLiang += Max_CDianLiang;
            if (Now_DianLiang > dianliang_x)
            {
                Now_DianLiang = dianliang_x;
            }
            chongdian_cd = 1f;
            ui_top.ui_dianliang();
        }
    }

    public GameObject UI_zhongji;
    /// <summary>
    /// 刷新UI是否要显示
    /// </summary>
    private void UI_zhongji_Update()
    {
        // The panel is shown whenever any of the three bonus lists has a tower; the 电 lists do not
        // affect it.
        if (Gs_xstc.Count > 0 || Gs_dyck.Count > 0 || Gs_cyjx.Count > 0)
        {
            UI_zhongji.SetActive(true);
        }
        else
        {
            UI_zhongji.SetActive(false);
        }
    }
    /// <summary>
    /// Runs before Start, so gamedata and tran are set before any Start in the scene reads them.
    /// </summary>
    private void Awake()
    {
        tran = this.transform;
        gamedata = this;
        // Registers this component and the method name "UserExternalCall" with GameUser, which is
        // how the private handler below is reached.
        GameUser.getInstance().setListener(this, "UserExternalCall");
        // Keeps the screen from dimming during a match.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    /// <summary>
    /// Ticks the five skill cooldowns and then the power recharge, all scaled by UI_BIANSU.SU and
    /// frozen while Game_stop is set.
    /// </summary>
    private void FixedUpdate()
    {
        jili_update();
        guwu_update();
        chengzhang_update();
        tounao_update();
        fanwei_update();
        chongdian_update();
    }
    void Start()
    {
        // Preferences are applied first, because new_shezhi also switches UI elements that the
        // code below refreshes.
        new_shezhi();
        //读取存档：
        // The flag is cleared before loading, so a later scene load starts a new battle
        // instead of reloading again; a save that can't be read starts a new battle too.
        SAVE save = TD_static.IS_load ? Load() : null;
        TD_static.IS_load = false;
        if (save != null)
        {
            Load_Game(save);
        }
        else
        {
            //难度赋值
            gamechuguai.nandu = TD_static.nandu;

            //找地图数据
            GK gk = null;
            // Without a level table a new match cannot be set up. The game plays a sound, restores
            // normal time scale and returns to scene 0.
            if (TD_static.static_gk == null)
            {
                gamesource.playsource(8, 1, 1);
                Time.timeScale = 1;
                SceneManager.LoadScene(0);
                return;
            }
            else
            {
                // Takes the first level entry whose map equals this component's map field.
                for (int i = 0; i < TD_static.static_gk.Count; i++)
                {
                    if (TD_static.static_gk[i].map == map)
                    {
                        gk = TD_static.static_gk[i];
                        break;
                    }
                }
            }

            //各猴子血量系数
            gamechuguai.nandu_xishu = gk.get_nandu[gamechuguai.nandu];
            //初始金
            switch (gamechuguai.nandu)
            {
                // Difficulty 0, 1 and 2 start with 250, 200 and 150 coins. Any other value leaves
                // money at whatever its raw zero decodes to.
                case 0: money = 250; break;
                case 1: money = 200; break;
                case 2: money = 150; break;
            }
            //银行3关额外赠送铜币
            if (map == 14)
            {
                // Map 14 alone gets 150 extra coins and a yellow notice.
                money += 150;
                ui_top.top_tishi("银行赞助启动资金150铜币!", Color.yellow);
            }
            //失败条件
            gamevictory.shibai = gk.get_shibai[gamechuguai.nandu] + TD_static.guaimax;
            // Copies the three task definitions for the chosen difficulty into the victory
            // tracker, calling get_renwu once per field.
            for (int i = 0; i < 3; i++)
            {
                gamevictory.renwu[i].RenWu = gk.get_renwu(gamechuguai.nandu)[i].RenWu;
                gamevictory.renwu[i].Bo = gk.get_renwu(gamechuguai.nandu)[i].Bo;
                gamevictory.renwu[i].RenWu_miaoshu = gk.get_renwu(gamechuguai.nandu)[i].RenWu_miaoshu;
            }
            //初始金增加
            if (TD_static.chushijin > 0)
            {
                // A positive chushijin bonus from TD_static is added on top of the difficulty
                // amount and announced.
                money += TD_static.chushijin;
                ui_top.top_tishi("初始金额 +" + TD_static.chushijin, Color.green);
            }
            //人口初始
            ta_renkou_max = TD_static.chushirenkou + TD_static.hy.rk + 5;
            // Population cap is chushirenkou + hy.rk + 5, while the purchase limit leaves out the
            // 5. With 3 and 2 that gives a cap of 10 and a limit of 5.
            ta_renkou_now = 0;
            ta_renkou_goumai = TD_static.chushirenkou + TD_static.hy.rk;
            dieGuai = 0;
            nowGuai = 0;
            Now_DianLiang = 0;
        }
        // From here on both the resumed and the new match share the same setup: UI refresh, task
        // boxes, skill buttons and the check in GongJi.
        TD_static.Load_GAMESAVEDATA();
        ui_top.ui_new();
        ui_top.huantong_ui();
        ui_top.uitext_bo(gamechuguai.now_bo);
        gamevictory.renwuK_shezhi();
        jili_new();
        guwu_new();
        chengzhang_new();
        tounao_new();
        fanwei_new();
        // Runs after the difficulty factor has been set in either branch, so its override of
        // nandu_xishu is the one that stays.
        GongJi();
        //游戏速度还原
        UI_BIANSU.SU = 1;
    }
    /// <summary>
    /// Runs every frame. Every 200th frame it updates the bonus panel, every 30th frame it prunes
    /// the pool, and it saves when asked. The flag is cleared before Save, so one request writes
    /// one save.
    /// </summary>
    void LateUpdate()
    {
        if (Time.frameCount % 200 == 0)
        {
            UI_zhongji_Update();
        }
        if (Time.frameCount % 30 == 0)
        {
            chi_maxtime_Destroy();
        }
        if (now_save)
        {
            now_save = false;
            Save();
        }
    }
    public void new_shezhi()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a setting never written counts as
        // off.
        if (PlayerPrefs.GetInt("IS_Texiao") == 0)
        {
            IS_Texiao = false;
        }
        else
        {
            IS_Texiao = true;
        }
        if (PlayerPrefs.GetInt("IS_Jingbao") == 0)
        {
            IS_Jingbao = false;
        }
        else
        {
            IS_Jingbao = true;
        }
        // A stored 0 turns both flags off and shows ui_top.xuetiao; any other value turns both on
        // and hides it.
        if (PlayerPrefs.GetInt("IS_Xuetiao") == 0)
        {
            IS_Texiao_chang = false;
            IS_Xuetiao = false;
            ui_top.xuetiao.gameObject.SetActive(true);
        }
        else
        {
            IS_Texiao_chang = true;
            IS_Xuetiao = true;
            ui_top.xuetiao.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("IS_Jiadian") == 0)
        {
            IS_Jiadian = false;
        }
        else
        {
            IS_Jiadian = true;
        }
        // AudioListener.volume is global, so this mutes or restores every sound in the scene;
        // music is handled separately below.
        if (PlayerPrefs.GetInt("IS_Shengyin") == 0)
        {
            AudioListener.volume = 0;
            IS_ShengYin = false;
        }
        else
        {
            AudioListener.volume = 1;
            IS_ShengYin = true;
        }
        if (PlayerPrefs.GetInt("IS_Yinle") == 0)
        {
            yinle.volume = 0;
        }
        else
        {
            yinle.volume = 0.2f;
        }
        // The first run writes the default sensitivity of 0.6 so later reads find it.
        if (PlayerPrefs.HasKey("YIDONG_MINGAN"))
        {
            gamedata.mingandu = PlayerPrefs.GetFloat("YIDONG_MINGAN");
        }
        else
        {
            PlayerPrefs.SetFloat("YIDONG_MINGAN", 0.6f);
            gamedata.mingandu = 0.6f;
        }
    }
    /// <summary>
    /// 回收的模型池
    /// </summary>
    public List<OBJ_TIME> CHI_GameObject = new List<OBJ_TIME>();
    /// <summary>
    /// 出怪模型
    /// </summary>
    /// <returns></returns>
    public GameObject chu_GameObject(GameObject chu, Vector3 p1, Quaternion r1)
    {
        // With pooling on (IS_DXC), reuses the first pooled object whose name equals the prefab
        // name plus "(Clone)", the name Instantiate gives copies; otherwise it creates a new copy
        // under dxc_lujing.
        GameObject go = null;
        bool IS_chu = false;
        GameObject chi = null;
        if (IS_DXC)
        {
            // Entries whose object has been destroyed are skipped by the null test rather than
            // matched.
            OBJ_TIME obj_time = CHI_GameObject.Find(ss => ss.obj != null && ss.obj.name == chu.name + "(Clone)");
            if (obj_time != null)
            {
                chi = obj_time.obj;
                CHI_GameObject.Remove(obj_time);
                IS_chu = true;
            }
        }
        if (IS_chu)
        {
            //补回模型
            go = chi;
            // A reused object is moved and rotated before it is activated, so it never shows at
            // its old spot.
            go.transform.position = p1;
            go.transform.rotation = r1;
            go.SetActive(true);
        }
        else
        {
            //制造模型
            go = Instantiate(chu, p1, r1, dxc_lujing);
        }
        return go;
    }
    /// <summary>
    /// 删除模型
    /// </summary>
    /// <param name="shan"></param>
    public void shan_GameObject(GameObject shan)
    {
        // Inactive objects are ignored, so a second call for the same object cannot add it to the
        // pool twice.
        if (!shan.activeInHierarchy)
        {
            return;
        }
        // With pooling on, the object is parked inactive in CHI_GameObject, and
        // chi_maxtime_Destroy later compares the entry's now field plus DieGuai_Time with
        // Time.time; without pooling it is destroyed at once.
        if (IS_DXC)
        {
            CHI_GameObject.Add(new OBJ_TIME(shan));
            shan.SetActive(false);
        }
        else
        {
            Destroy(shan);
        }
    }
    //清除尸体
    private void chi_qingchu()
    {
        if (!IS_DXC)
        {
            return;
        }
        for (int i = 0; i < CHI_GameObject.Count; i++)
        {
            if (CHI_GameObject[i] == null)
                CHI_GameObject.Remove(CHI_GameObject[i]);
        }
    }
    /// <summary>
    /// 清理已累计的怪物尸体
    /// </summary>
    private void chi_maxtime_Destroy()
    {
        // Pooling off means the list is never filled, so there is nothing to prune.
        if (!IS_DXC)
        {
            return;
        }
        // Backwards, so that removing an entry does not skip the next one.
        for (int i = CHI_GameObject.Count - 1; i >= 0; i--)
        {
            OBJ_TIME obj_time = CHI_GameObject[i];
            // Expired entries are destroyed. For example, an entry stamped at 100 s with
            // DieGuai_Time 10 goes on the first check after 110 s. Entries whose object is already
            // gone are simply dropped.
            if (obj_time.obj != null && obj_time.now + DieGuai_Time < Time.time)
            {
                CHI_GameObject.Remove(obj_time);
                Destroy(obj_time.obj);
            }
            else if (obj_time.obj == null)
            {
                CHI_GameObject.Remove(obj_time);
            }
        }
    }
    //清空全部
    public void qingkong_chi()
    {
        // Destroys every pooled object and empties the list, then removes the objects named "TA"
        // and "DXC" as found by GameObject.Find.
        for (int i = 0; i < CHI_GameObject.Count; i++)
        {
            Destroy(CHI_GameObject[i].obj);
        }
        CHI_GameObject.Clear();
        Destroy(GameObject.Find("TA"));
        Destroy(GameObject.Find("DXC"));
    }

    /// <summary>
    /// 存档保存涉及的内容实在过长.
    /// </summary>
    public void Save()
    {
        // Builds the snapshot with Save_Game, stores it under "zhandou_save" through IOHelper, and
        // plays the on-screen save notice.
        IOHelper.SetData("zhandou_save", gamedata.Save_Game());
        save_tishi.Play();
    }
    public SAVE Load()
    {
        // Start treats a null result as no usable save and begins a new match.
        return (SAVE)IOHelper.GetData("zhandou_save", typeof(SAVE));
    }
    public SAVE Save_Game()
    {
        SAVE save = new SAVE();

        // The display name is the local time when the save was made.
        save.name = System.DateTime.Now.ToString("yyyy/MM/dd - HH:mm:ss");
        // The map is stored as the active scene's build index, and Load_Game assigns it to map and
        // matches it against the level table.
        save.map = SceneManager.GetActiveScene().buildIndex;
        //缩放倍率与偏移
        save.zz1 = zz1;
        // The pair is saved with the decoded values below, so a load re-encodes them with the same
        // pair.
        save.zz2 = zz2;

        // Properties are read here, so the save holds plain numbers, not the raw encoded fields.
        save.money = money;
        save.huantong_cishu_now = huantong_cishu_now;
        save.tj_tongbi = tj_tongbi;
        save.tj_boss = tj_boss;
        save.now_guai = nowGuai;
        save.die_guai = dieGuai;

        save.ta_renkou_max = ta_renkou_max;
        save.ta_renkou_now = ta_renkou_now;
        save.ta_renkou_goumai = ta_renkou_goumai;
        save.Now_DianLiang = Now_DianLiang;

        save.bo = gamechuguai.now_bo;
        save.nandu = gamechuguai.nandu;
        save.nandu_xishu = gamechuguai.nandu_xishu;

        save.duoguai = TD_static.Static_duoguai;
        save.duoguai_nd = TD_static.static_duoguai_nd;
        save.gjn = gamechuguai.gjn;

        save.now_xiaobo = gamechuguai.Get_now_xiaobo();
        save.chuguai_ing = gamechuguai.chuguai_ing;
        save.game_start = gamechuguai.game_start;
        save.renwu1 = gamevictory.renwu[0].IS_wancheng;
        save.renwu2 = gamevictory.renwu[1].IS_wancheng;
        save.renwu3 = gamevictory.renwu[2].IS_wancheng;
        save.shibai = gamevictory.shibai;

        // Each movable building keeps its position and its yinqin target, in array order.
        for (int i = 0; i < yidong_jianzhu.Length; i++)
        {
            JianZhu_save jz_save = new JianZhu_save();
            jz_save.positon_x = yidong_jianzhu[i].transform.position.x;
            jz_save.positon_y = yidong_jianzhu[i].transform.position.y;
            jz_save.positon_z = yidong_jianzhu[i].transform.position.z;
            jz_save.go_x = yidong_jianzhu[i].yinqin.now_go.x;
            jz_save.go_y = yidong_jianzhu[i].yinqin.now_go.y;
            jz_save.go_z = yidong_jianzhu[i].yinqin.now_go.z;
            save.jianzhu.Add(jz_save);
        }

        //怪物部分，关键是跟踪器状态要记录，还有预设不要丢失
        List<GuaiData> guai_liebiao = new List<GuaiData>();
        // Monsters come from the values of the CHI registry dictionary; the keys are not needed
        // for saving.
        foreach (KeyValuePair<string, GuaiData> guaidata in CHI.Get_CHI.CHI_MapGuaidata)
        {
            guai_liebiao.Add(guaidata.Value);
        }
        for (int i = 0; i < guai_liebiao.Count; i++)
        {
            GuaiData gg = guai_liebiao[i];
            GUAI_save gg_save = new GUAI_save();
            gg_save.moxing = gg.moxing;
            gg_save.positon_x = gg.transform.position.x;
            gg_save.positon_y = gg.transform.position.y;
            gg_save.positon_z = gg.transform.position.z;
            // Rotation is stored as the four quaternion components and rebuilt with the Quaternion
            // constructor on load.
            gg_save.rotation_x = gg.transform.rotation.x;
            gg_save.rotation_y = gg.transform.rotation.y;
            gg_save.rotation_z = gg.transform.rotation.z;
            gg_save.rotation_w = gg.transform.rotation.w;
            gg_save.scale_x = gg.transform.localScale.x;
            gg_save.scale_y = gg.transform.localScale.y;
            gg_save.scale_z = gg.transform.localScale.z;
            // Each registered monster is expected to carry Guai_GO, whose now_go is the target it
            // is walking toward.
            Guai_GO gg_go = gg.gameObject.GetComponent<Guai_GO>();
            //跟踪器终点位置
            gg_save.now_go_x = gg_go.now_go.x;
            gg_save.now_go_y = gg_go.now_go.y;
            gg_save.now_go_z = gg_go.now_go.z;

            gg_save.chenghao = gg.chenghao;

            gg_save.Hp_max = gg.Hp_max;
            gg_save.Hp_now = gg.Hp_now;
            gg_save.hujia_leixing = gg.hujia_leixing;
            gg_save.Hujia = gg.hujia_;
            gg_save.Mokang = gg.mokang_;
            gg_save.max_speed = gg.max_speed;

            gg_save.money = gg.money;
            gg_save.caidian = gg.caidian;
            gg_save.Renkou = gg.Renkou;
            gg_save.shangkou = gg.Shang_buff;

            // Only the skill kind is saved. On load it is set back, and shield kinds reapply their
            // effect.
            gg_save.guai_jineng = gg.guai_jineng.get_guai_jineng;
            save.guai.Add(gg_save);
        }
        //保存地基和塔
        GameObject[] TA_TA = GameObject.FindGameObjectsWithTag("Ta");
        // FindGameObjectsWithTag returns only active objects, so inactive towers are left out.
        // Towers not standing on a tile (diji null) are skipped.
        for (int i = 0; i < TA_TA.Length; i++)
        {
            TaData td = TA_TA[i].GetComponent<TaData>();
            //只有在地砖上的才能记录（底下是地基）
            if (td.diji != null)
            {

                TA_save ta_save = new TA_save();
                ta_save.moxing = td.moxing;
                ta_save.suoding = td.suoding;
                // The tile's position is saved, not the tower's, because Load_Game places the
                // tower on the tile it finds there.
                ta_save.positon_x = td.diji.transform.position.x;
                ta_save.positon_y = td.diji.transform.position.y;
                ta_save.positon_z = td.diji.transform.position.z;
                ta_save.rotation_x = td.transform.rotation.x;
                ta_save.rotation_y = td.transform.rotation.y;
                ta_save.rotation_z = td.transform.rotation.z;
                ta_save.rotation_w = td.transform.rotation.w;

                ta_save.JICHU_gongJi = td.JICHU_gongJi;
                ta_save.JICHU_sudu = td.JICHU_sudu;
                ta_save.JICHU_fanwei = td.JICHU_fanwei;
                ta_save.JICHU_jineng = td.JICHU_jineng;

                ta_save.ZUEIHOU_gongji = td.ZUEIHOU_gongji;
                ta_save.ZUEIHOU_sudu = td.ZUEIHOU_sudu;
                ta_save.ZUEIHOU_fanwei = td.ZUEIHOU_fanwei;
                ta_save.ZUEIHOU_jineng = td.ZUEIHOU_jineng;

                ta_save.DNACANG_MAX = td.DNACANG_MAX;
                ta_save.DNACANG_HUANDAN_sudu = td.DNACANG_HUANDAN_sudu;
                ta_save.jingyan_beishu = td.jingyan_beishu;
                ta_save.zong_dengji = td.zong_dengji;
                ta_save.dengji = td.dengji;
                ta_save.exp = td.exp;
                ta_save.SJD_Now = td.SJD_Now;


                ta_save.Shadi = td.Shadi;
                ta_save.ShaBoss = td.shaboss;
                ta_save.mairu_money = td.mairu_money;
                ta_save.maichu_money = td.maichu_money;
                //技能数据
                for (int j = 0; j < td.sueiji.Count; j++)
                {
                    // Skills are saved as their get_jineng values and rebuilt with set_jineng on
                    // load.
                    ta_save.sueiji.Add(td.sueiji[j].get_jineng);
                }
                // For a tile on a movable building, the save keeps the building's index in
                // yidong_jianzhu and the tile's index in its get_diji, so the same tile can be
                // found again. If no building matches, YD_on stays at its default.
                DIJI td_diji = td.diji.GetComponent<DIJI>();
                if (td_diji.g_jianzhu.yinqin != null)
                {
                    ta_save.IS_YD = true;
                    for (int k = 0; k < yidong_jianzhu.Length; k++)
                    {
                        if (yidong_jianzhu[k] == td_diji.g_jianzhu)
                        {
                            ta_save.YD_on = k;
                            break;
                        }
                    }
                    for (int k = 0; k < yidong_jianzhu[ta_save.YD_on].get_diji.Length; k++)
                    {
                        if (yidong_jianzhu[ta_save.YD_on].get_diji[k] == td_diji)
                        {
                            ta_save.diji_on = k;
                            break;
                        }
                    }
                }
                else
                {
                    // Tiles that do not move are found again on load by searching around the saved
                    // position.
                    ta_save.IS_YD = false;
                }


                save.ta.Add(ta_save);
            }
        }
        //科技保存
        if (game_keji.Length > 0)
        {
            // Each tech level is added in game_keji order.
            for (int i = 0; i < game_keji.Length; i++)
            {
                save.gamekeji.Add(game_keji[i].keji_now);
            }
        }
        return save;
    }
    public void Load_Game(SAVE save)
    {
        map = save.map;

        // A save whose pair is 0 and 0 gets 6 and 5 instead, so the getters never divide by zero.
        if (save.zz1 == 0 && save.zz2 == 0)
        {
            zz1 = 6;
            zz2 = 5;
        }
        else
        {
            zz1 = save.zz1;
            zz2 = save.zz2;
        }

        // The counters are assigned only after zz1 and zz2 are set, so they are encoded with the
        // restored pair.
        money = save.money;
        huantong_cishu_now = save.huantong_cishu_now;
        tj_tongbi = save.tj_tongbi;
        tj_boss = save.tj_boss;
        nowGuai = save.now_guai;
        dieGuai = save.die_guai;

        ta_renkou_max = save.ta_renkou_max;
        ta_renkou_now = save.ta_renkou_now;
        ta_renkou_goumai = save.ta_renkou_goumai;
        Now_DianLiang = save.Now_DianLiang;

        gamechuguai.now_bo = save.bo;
        gamechuguai.nandu = save.nandu;
        gamechuguai.nandu_xishu = save.nandu_xishu;
        TD_static.Static_duoguai = save.duoguai;
        TD_static.static_duoguai_nd = save.duoguai_nd;
        gamechuguai.gjn = save.gjn;

        // The sub-wave position is restored through gamechuguai's setter, as it is read through
        // Get_now_xiaobo when saving.
        gamechuguai.Set_now_xiaobo(save.now_xiaobo);
        gamechuguai.chuguai_ing = save.chuguai_ing;


        //胜利条件

        GK gk = null;
        // Looks up the level entry by the restored map. If none matches, the task definitions keep
        // their current values, but completion flags are still applied below.
        for (int i = 0; i < TD_static.static_gk.Count; i++)
        {
            if (TD_static.static_gk[i].map == map)
            {
                gk = TD_static.static_gk[i];
                break;
            }
        }
        if (gk != null)
        {
            for (int i = 0; i < 3; i++)
            {
                gamevictory.renwu[i].RenWu = gk.get_renwu(gamechuguai.nandu)[i].RenWu;
                gamevictory.renwu[i].Bo = gk.get_renwu(gamechuguai.nandu)[i].Bo;
                gamevictory.renwu[i].RenWu_miaoshu = gk.get_renwu(gamechuguai.nandu)[i].RenWu_miaoshu;
            }
        }
        // Completed tasks are marked again through renwuwancheng, not by setting a flag, so
        // whatever that method updates runs too.
        if (save.renwu1)
        {
            gamedata.gamevictory.renwuwancheng(0);
        }
        if (save.renwu2)
        {
            gamedata.gamevictory.renwuwancheng(1);
        }
        if (save.renwu3)
        {
            gamedata.gamevictory.renwuwancheng(2);
        }
        gamevictory.shibai = save.shibai;


        // Buildings are restored by index before the towers, because towers on movable tiles are
        // placed on these buildings' tiles.
        for (int i = 0; i < save.jianzhu.Count; i++)
        {
            yidong_jianzhu[i].transform.position = new Vector3(save.jianzhu[i].positon_x, save.jianzhu[i].positon_y, save.jianzhu[i].positon_z);
            yidong_jianzhu[i].yinqin.now_go = new Vector3(save.jianzhu[i].go_x, save.jianzhu[i].go_y, save.jianzhu[i].go_z);
        }
        for (int i = 0; i < save.guai.Count; i++)
        {
            Vector3 position = new Vector3(save.guai[i].positon_x, save.guai[i].positon_y, save.guai[i].positon_z);
            Quaternion rotation = new Quaternion(save.guai[i].rotation_x, save.guai[i].rotation_y, save.guai[i].rotation_z, save.guai[i].rotation_w);
            Vector3 scale = new Vector3(save.guai[i].scale_x, save.guai[i].scale_y, save.guai[i].scale_z);
            // The saved moxing is an index into the Guai prefab array, so that array's order must
            // match between save and load.
            GuaiData gg = CHI.Get_CHI.Instantiate_GuaiData(Guai[save.guai[i].moxing], position, rotation);
            gg.transform.localScale = scale;
            gg.moxing = save.guai[i].moxing;
            gg.chenghao = save.guai[i].chenghao;
            // Registered after its title, as new_guai_shezhi does, so a resumed boss is named a boss.
            CHI.Get_CHI.ADD_Guaidata(gg);

            gg.Hp_max = save.guai[i].Hp_max;
            gg.Hp_now = save.guai[i].Hp_now;
            gg.hujia_leixing = save.guai[i].hujia_leixing;
            gg.hujia_ = save.guai[i].Hujia;
            gg.mokang_ = save.guai[i].Mokang;
            gg.max_speed = save.guai[i].max_speed;

            gg.money = save.guai[i].money;
            gg.caidian = save.guai[i].caidian;
            gg.Renkou = save.guai[i].Renkou;
            gg.Shang_buff = save.guai[i].shangkou;

            gg.guai_jineng.set_guai_jineng = save.guai[i].guai_jineng;
            gg.guai_jineng.set_guaidata = gg;
            //恢复隐藏属性
            if (gg.guai_jineng.get_guai_jineng == Guai_JiNeng_enum.小护罩 || gg.guai_jineng.get_guai_jineng == Guai_JiNeng_enum.大护罩)
            {
                // The two shield skills have an effect that is not in the saved fields, so xiaoguo
                // is applied again.
                gg.guai_jineng.xiaoguo(gg);
            }
            //恢复特效功能
            gg.guai_jineng.texiao(gg);

            // The monster resumes walking toward the waypoint it had targeted when saved.
            Vector3 now_go = new Vector3(save.guai[i].now_go_x, save.guai[i].now_go_y, save.guai[i].now_go_z);
            gg.guaigo.go_nextlubiao(now_go);
        }
        for (int i = 0; i < save.ta.Count; i++)
        {
            Vector3 position = new Vector3(save.ta[i].positon_x, save.ta[i].positon_y, save.ta[i].positon_z);
            Quaternion rotation = new Quaternion(save.ta[i].rotation_x, save.ta[i].rotation_y, save.ta[i].rotation_z, save.ta[i].rotation_w);
            //处理底下的地砖
            GameObject td_diji = null;
            // The occupied tile is deactivated, as the tower now stands in its place.
            if (save.ta[i].IS_YD)
            {
                td_diji = yidong_jianzhu[save.ta[i].YD_on].get_diji[save.ta[i].diji_on].gameObject;
                td_diji.SetActive(false);
            }
            else
            {
                // Looks within 10 units for a collider tagged "DIJI" whose position equals the
                // saved one exactly; the first match is taken.
                Collider[] colliders1 = Physics.OverlapSphere(position, 10);
                for (int j = 0; j < colliders1.Length; j++)
                {
                    if (colliders1[j].tag == "DIJI" && colliders1[j].transform.position == position)
                    {
                        td_diji = colliders1[j].gameObject;
                        td_diji.SetActive(false);
                        break;
                    }
                }
            }
            //制造模型
            GameObject newta = Instantiate(Ta[save.ta[i].moxing], td_diji.transform.position, rotation);
            // The tower is created at the found tile's position with the saved rotation; moxing
            // indexes the Ta prefab array.
            TaData newtadata = newta.GetComponent<TaData>();

            newtadata.moxing = save.ta[i].moxing;
            newtadata.suoding = save.ta[i].suoding;
            // The tower is parented to the tile's parent, and diji links it back to its tile.
            newta.transform.parent = td_diji.transform.parent;
            newtadata.diji = td_diji;

            newtadata.JICHU_gongJi = save.ta[i].JICHU_gongJi;
            newtadata.JICHU_sudu = save.ta[i].JICHU_sudu;
            newtadata.JICHU_fanwei = save.ta[i].JICHU_fanwei;
            newtadata.JICHU_jineng = save.ta[i].JICHU_jineng;

            newtadata.ZUEIHOU_gongji = save.ta[i].ZUEIHOU_gongji;
            newtadata.ZUEIHOU_sudu = save.ta[i].ZUEIHOU_sudu;
            newtadata.ZUEIHOU_fanwei = save.ta[i].ZUEIHOU_fanwei;
            newtadata.ZUEIHOU_jineng = save.ta[i].ZUEIHOU_jineng;
            newtadata.SJD_Now = save.ta[i].SJD_Now;

            newtadata.jingyan_beishu = save.ta[i].jingyan_beishu;
            newtadata.zong_dengji = save.ta[i].zong_dengji;
            newtadata.dengji = save.ta[i].dengji;
            newtadata.exp = save.ta[i].exp;

            newtadata.DNACANG_MAX = save.ta[i].DNACANG_MAX;
            newtadata.DNACANG_HUANDAN_sudu = save.ta[i].DNACANG_HUANDAN_sudu;

            newtadata.Shadi = save.ta[i].Shadi;
            newtadata.shaboss = save.ta[i].ShaBoss;
            newtadata.mairu_money = save.ta[i].mairu_money;
            newtadata.maichu_money = save.ta[i].maichu_money;

            //技能
            // The saved list already holds the prefab's own skills: it replaces them.
            newtadata.sueiji.Clear();
            // Each saved skill becomes a new JiNeng bound to this tower.
            for (int j = 0; j < save.ta[i].sueiji.Count; j++)
            {
                JiNeng jineng = new JiNeng();
                jineng.set_jineng(save.ta[i].sueiji[j], newtadata);
                newtadata.sueiji.Add(jineng);
            }
            //关联地基
            DIJI dijidata = td_diji.GetComponent<DIJI>();
            // Links the tile back to its tower, then calls pp on the tile's building and ZJJN on
            // the tower after all fields are in place.
            dijidata.tadata = newtadata;
            dijidata.g_jianzhu.pp();
            newtadata.ZJJN();
        }
        if (game_keji.Length > 0)
        {
            for (int i = 0; i < game_keji.Length; i++)
            {
                // Tech levels are read back by index.
                game_keji[i].keji_now = save.gamekeji[i];
            }
        }
        //继续游戏的额外处理动作
        if (save.game_start)
        {
            // A match that had started is resumed by pressing the start button in code.
            button_newxt_start.button_start();
        }
    }

    //赋值科技，塔刚生成时
    public void keji_ta(TaData ta)
    {
        // Applies tech multipliers to a newly built tower's base stats. Each int cast truncates:
        // an attack of 100 at factor 1.15 becomes 115, and a 弓 tower with teshu 5 then gets 115 *
        // 1.05 = 120.75, stored as 120.
        ta.JICHU_gongJi = (int)(ta.JICHU_gongJi * TD_static.ta_Gongji(ta.ta_fl));
        ta.JICHU_jineng = (int)(ta.JICHU_jineng * TD_static.zhihui(ta.ta_fl));
        // Category-specific bonuses follow the general attack and skill scaling, so they multiply
        // the already scaled values.
        if (ta.ta_fl == TA_FL.枪)
        {
            ta.JICHU_sudu *= (1 + TD_static.teshu(ta.ta_fl) * 0.01f);
            ta.DNACANG_MAX = (int)(ta.DNACANG_MAX * (1 + TD_static.teshu(ta.ta_fl) * 0.1f));
        }
        if (ta.ta_fl == TA_FL.弓)
        {
            ta.JICHU_gongJi = (int)(ta.JICHU_gongJi * (1 + TD_static.teshu(ta.ta_fl) * 0.01f));
            ta.JICHU_jineng = (int)(ta.JICHU_jineng * (1 + TD_static.teshu(ta.ta_fl) * 0.01f));
        }
        if (ta.ta_fl == TA_FL.近战)
        {
            ta.JICHU_gongJi = (int)(ta.JICHU_gongJi * (1 + TD_static.teshu(ta.ta_fl) * 0.01f));
            ta.JICHU_fanwei = (int)(ta.JICHU_fanwei * (1 + TD_static.teshu(ta.ta_fl) * 0.02f));
        }
        if (ta.ta_fl == TA_FL.炸弹)
        {
            ta.JICHU_gongJi = (int)(ta.JICHU_gongJi * (1 + TD_static.teshu(ta.ta_fl) * 0.01f));
            ta.JICHU_jineng = (int)(ta.JICHU_jineng * (1 + TD_static.teshu(ta.ta_fl) * 0.01f));
            ta.DNACANG_HUANDAN_sudu *= (1 + TD_static.teshu(ta.ta_fl) * 0.02f);
        }
        if (ta.ta_fl == TA_FL.喷射)
        {
            ta.DNACANG_MAX = (int)(ta.DNACANG_MAX * (1 + TD_static.teshu(ta.ta_fl) * 0.2f));
        }
        if (ta.ta_fl == TA_FL.辅助 || ta.ta_fl == TA_FL.战术)
        {
            // Here fuzhu_fanwei is added to 1 directly as a fraction, not scaled by a per-level
            // percentage like the other categories.
            ta.JICHU_fanwei = (int)(ta.JICHU_fanwei * (1 + TD_static.fuzhu_fanwei(ta.ta_fl)));
        }
        if (ta.ta_fl == TA_FL.能量)
        {
            ta.DNACANG_HUANDAN_sudu *= (1 + TD_static.teshu(ta.ta_fl) * 0.01f);
        }
        if (ta.ta_fl == TA_FL.资源)
        {
            ta.JICHU_gongJi = (int)(ta.JICHU_gongJi * (1 + TD_static.teshu(ta.ta_fl) * 0.01f));
            ta.JICHU_jineng = (int)(ta.JICHU_jineng * (1 + TD_static.teshu(ta.ta_fl) * 0.01f));
        }
    }
    /// <summary>
    /// Created with this component and kept for its lifetime.
    /// </summary>
    public Game_xkj game_xkj = new Game_xkj();
    /// <summary>
    /// Sets flat bonus fields on a tower according to which 新科技 entries the persistent record has
    /// unlocked. Fields whose entry is not unlocked are left as they were.
    /// </summary>
    public void xkeji_ta(TaData ta)
    {
        switch (ta.ta_fl)
        {
            case TA_FL.枪:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("枪-基础攻击"))
                    {
                        ta.x_gj = 10;
                    }
                    break;
                }
            case TA_FL.弓:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("弓-快速填充"))
                    {
                        // Bonuses written as a fraction of a stat are 10 % of that stat's current
                        // value when this runs.
                        ta.x_hd = ta.DNACANG_HUANDAN_sudu * 0.1f;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("弓-快速射击"))
                    {
                        ta.x_gs = ta.jichu_sudu2 * 0.1f;
                    }
                    break;
                }
            case TA_FL.近战:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("近战-基础攻击"))
                    {
                        ta.x_gj = 10;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("近战-基础范围"))
                    {
                        ta.x_fw = 5;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("近战-基础攻速"))
                    {
                        ta.x_gs = ta.jichu_sudu2 * 0.1f;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("近战-基础体力"))
                    {
                        ta.x_dc = 20;
                    }
                    break;
                }
            case TA_FL.炸弹:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("炸弹-基础攻击"))
                    {
                        ta.x_gj = 30;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("炸弹-弹仓"))
                    {
                        ta.x_dc = 1;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("炸弹-基础智慧"))
                    {
                        ta.x_zh = 10;
                    }
                    break;
                }
            case TA_FL.喷射:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("喷-换弹速度"))
                    {
                        ta.x_hd = ta.DNACANG_HUANDAN_sudu * 0.1f;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("喷-弹仓"))
                    {
                        ta.x_dc = 20;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("喷-基础智慧"))
                    {
                        ta.x_zh = 10;
                    }
                    break;
                }
            case TA_FL.辅助:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("辅助-基础范围"))
                    {
                        ta.x_fw = 5;
                    }
                    break;
                }
            case TA_FL.战术:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("战术-基础范围"))
                    {
                        ta.x_fw = 5;
                    }
                    break;
                }
            case TA_FL.能量:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("能量-快速充能"))
                    {
                        ta.x_hd = ta.DNACANG_HUANDAN_sudu * 0.1f;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("能量-基础智慧"))
                    {
                        ta.x_zh = 30;
                    }
                    break;
                }
            case TA_FL.资源:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("资源-基础攻击"))
                    {
                        ta.x_gj = 10;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("资源-基础智慧"))
                    {
                        ta.x_zh = 20;
                    }
                    break;
                }
            case TA_FL.电:
                {
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("电-基础攻击"))
                    {
                        ta.x_gj = 30;
                    }
                    if (TD_static.static_GAMEDATASAVE.chaxun_xkj("电-基础智慧"))
                    {
                        ta.x_zh = 30;
                    }
                    break;
                }
        }
    }
    private void GongJi()
    {
        // When either persistent currency exceeds its zj_ total by more than 8000 or 1000, a
        // lasting "gongji_dqzb" flag is written.
        TD_static.Load_GAMESAVEDATA();
        if (TD_static.static_GAMEDATASAVE.gamebi > TD_static.static_GAMEDATASAVE.zj_jinbi + 8000
            || TD_static.static_GAMEDATASAVE.keyanbi > TD_static.static_GAMEDATASAVE.zj_yinbi + 1000)
        {
            PlayerPrefs.SetInt("gongji_dqzb", 1);
            TD_static.GongJi = true;
        }
        // While the flag is 1, every Start sets the monster health factor to 10, replacing the
        // level's value, and sets TD_static.GongJi.
        if (PlayerPrefs.HasKey("gongji_dqzb")
            && PlayerPrefs.GetInt("gongji_dqzb") == 1)
        {
            print("开始游戏存档");
            GameData.gamedata.gamechuguai.nandu_xishu = 10;
            TD_static.GongJi = true;
            PlayerPrefs.SetInt("gongji_dqzb", 1);
        }
    }

    /// <summary>
    /// 与安卓交互
    /// </summary>
    /// <param name="msg"></param>
    private void UserExternalCall(string msg)
    {
        Debug.Log("UserExternalCall(" + msg + ")");
        // The message is parsed into keys, and its "code" decides the action.
        var dic = GameUtil.stringToDictionary(msg);
        int code = Convert.ToInt32(dic["code"]);
        string code_msg = dic["msg"];
        // Code 2 returns to scene 0 only when the current user ID differs from TD_static.gameid.
        // Codes 7 and 15 always return there, and other codes are ignored.
        switch (code)
        {
            case 2:
                if (TD_static.gameid != GameUser.getInstance().getUserID())
                {
                    SceneManager.LoadScene(0);
                }
                break;
            case 7:
                SceneManager.LoadScene(0);
                break;
            case 15:
                SceneManager.LoadScene(0);
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// 好快键赋值.
    /// </summary>
    public List<JiNeng> hao_kjj;
    /// <summary>
    /// Panel shown while hao_kjj has any live skill.
    /// </summary>
    public hao_kuaijie hao_kj;
    public void hao_kuaijie_()
    {
        // Removes null entries in place. The index steps back after each removal so the next
        // element is not skipped: for [a, null, b], removing at 1 then checks index 1 again and
        // finds b.
        for (int i = 0; i < hao_kjj.Count; i++)
        {
            if (hao_kjj[i] == null)
            {
                hao_kjj.Remove(hao_kjj[i]);
                i--;
            }
        }
        // The shortcut panel is active only when at least one skill remains after the cleanup.
        if (hao_kjj.Count > 0)
        {
            hao_kj.gameObject.SetActive(true);
        }
        else
        {
            hao_kj.gameObject.SetActive(false);
        }
    }
}
