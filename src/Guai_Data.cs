/*
 * Holds an enemy's live state and turns hits into health loss. The three damage calls go through
 * SH, which scales the raw amount by armour, immunities and active effects and adds it to
 * update_SH; SH_update, at the start of each FixedUpdate, subtracts the total from Hp_now or kills
 * the enemy through siwang. On an interval that lengthens as more enemies are alive, FixedUpdate
 * also deals damage over time, counts effect timers down, recomputes movement speed and recolours
 * the model. new_guai_shezhi sets the base stats, registers the enemy with CHI and resets every
 * effect, so a reused object starts with no leftover effects.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Pairs a damage amount and its kind with the tower and enemy involved. Nothing creates it.
/// </summary>
class Guai_SH
{
    public GuaiData guaidata;
    public TaData tadata;
    public int SH_LEI;
    public int SH;
    public Guai_SH(int S, int S_L, TaData T, GuaiData G)
    {
        SH = S;
        SH_LEI = S_L;
        guaidata = G;
        tadata = T;
    }
}

public class GuaiData : MonoBehaviour
{
    public float CHI_TIME;
    public Transform tran;
    public GameObject MX;
    //--------------------------↓
    public Guai_GO guaigo;
    public int moxing;
    public GameObject guai_die;
    public string guai_name;
    public string chenghao;
    public xuetiao xuetiao;
    /// <summary>
    /// Hp_max is the full health that new_guai restores; Hp_now is lowered by SH_update and raised
    /// by healing markers in Guai_GO, which cap it at Hp_max.
    /// </summary>
    public long Hp_max;
    public long Hp_now;
    public ShuXing hujia_leixing;
    /// <summary>
    /// Base armour as set. Read it through Hujia, which subtracts the strongest armour-reduction
    /// effect.
    /// </summary>
    public int hujia_;
    public int mokang_;
    //-----------------------↓属性
    public int wumian;  //物免
    public int momian;  //魔免
    ///------------------------------↓
    public NavMeshAgent nav;
    public float max_speed;
    public int money;
    public int caidian;
    public int Renkou;
    //-----------------------------↓
    public Guai_JiNeng guai_jineng;
    /// <summary>
    /// Set by siwang and cleared by new_guai; the electric burst in siwang skips enemies with it
    /// set.
    /// </summary>
    public bool die;
    //--------------------------------↓连击
    public int Shang_buff;
    //--------------------------------↓冻结
    public int dongjie;
    //--------------------------------↓电刺
    public float dianci_time;
    //--------------------------------↓星封星印星运
    public int xingbiao;
    public int xingyin;
    public bool xingyun;
    //--------------------------------↓电池提
    public int dianciti_buff = 0;
    /// <summary>
    /// When this enemy dies with dianciti set and dianciti_buff above zero, every enemy found
    /// within 15 units on layer 9 takes dianchiti_SH as magic damage credited to dianciti.
    /// </summary>
    public long dianchiti_SH = 0;
    public TaData dianciti;
    //-------------------------------↓元素
    public yuansu_zhaohuan huo_yuansu;
    //-------------------------------↓
    public float fushi_time;
    /// <summary>
    /// Each status tick adds fushi_x per second to fushi_jia while fushi_time lasts; fushi_jia
    /// lowers mokang, and all three reset once the time runs out.
    /// </summary>
    public float fushi_x;
    public float fushi_jia;
    //-----------------------------------↓
    public bool IS_fanghuzhao;
    public Fangyuzhao fanghuzhao;
    //-----------------------------------↓ 颜色变换
    private float zhuangtai_time;
    public Renderer[] renderers;
    //-------------------------------↓伤害
    [System.NonSerialized]
    public List<JiNeng> zs_hj = new List<JiNeng>();//护甲
    [System.NonSerialized]
    public List<JiNeng> zs_mk = new List<JiNeng>();//抗性
    [System.NonSerialized]
    public List<JiNeng> zs_rd = new List<JiNeng>();
    [System.NonSerialized]
    public List<JiNeng> zs_xr = new List<JiNeng>();
    [System.NonSerialized]
    public List<JiNeng> zs_xf = new List<JiNeng>();
    public du Du = new du();
    public bing Bing = new bing();
    /// <summary>
    /// Damage summed by SH during a step, applied and cleared by SH_update; tadata_SH is the tower
    /// of the latest hit.
    /// </summary>
    public long update_SH = 0;
    public TaData tadata_SH;



    /// <summary>
    /// Caches the transform for Guai_GO and the death effect.
    /// </summary>
    void Awake()
    {
        tran = this.transform;
    }
    /// <summary>
    /// Base armour minus hj. Example: hujia_ 20 with effects of 5 and 8 gives 20 - 8 = 12. The
    /// result can go below zero.
    /// </summary>
    public int Hujia
    {
        get
        {
            return hujia_ - hj;
        }
        set
        {
            hujia_ = value;
        }
    }
    /// <summary>
    /// Example: mokang_ 30, fushi_jia 4.7 and a strongest zs_mk value of 6 give 30 - 4 - 6 = 20;
    /// the fushi part is cut to an int first.
    /// </summary>
    public int mokang
    {
        get
        {
            return mokang_ - fushi_jia_ - mk;
        }
        set
        {
            mokang_ = value;
        }
    }
    /// <summary>
    /// Reading this has a side effect: each read counts dongjie up, and every tenth read returns
    /// true and resets the count, so reads 1 to 9 give false and read 10 gives true.
    /// </summary>
    public bool dongjie_
    {
        get
        {
            dongjie++;
            if (dongjie > 9)
            {
                dongjie = 0;
                return true;
            }
            return false;
        }
    }
    public int fushi_jia_
    {
        get
        {
            return (int)fushi_jia;
        }
    }
    /// <summary>
    /// Largest INT[0] among the zs_hj effects; because q starts at 0, effects below zero are
    /// ignored and an empty list gives 0.
    /// </summary>
    public int hj
    {
        get
        {
            if (zs_hj.Count > 0)
            {
                int q = 0;
                for (int i = 0; i < zs_hj.Count; i++)
                {
                    if (zs_hj[i].INT[0] > q)
                    {
                        q = zs_hj[i].INT[0];
                    }
                }
                return q;
            }
            else
            {
                return 0;
            }
        }
    }
    public int mk
    {
        get
        {
            if (zs_mk.Count > 0)
            {
                int q = 0;
                for (int i = 0; i < zs_mk.Count; i++)
                {
                    if (zs_mk[i].INT[0] > q)
                    {
                        q = zs_mk[i].INT[0];
                    }
                }
                return q;
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Same largest-value rule over FLOAT[0]; SH adds it to the damage share, so 0.3 means 30%
    /// more.
    /// </summary>
    public float rd
    {
        get
        {
            if (zs_rd.Count > 0)
            {
                float q = 0;
                for (int i = 0; i < zs_rd.Count; i++)
                {
                    if (zs_rd[i].FLOAT[0] > q)
                    {
                        q = zs_rd[i].FLOAT[0];
                    }
                }
                return q;
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Largest slow value, subtracted from the speed factor in LIJI_jiansu.
    /// </summary>
    public float xr
    {
        get
        {
            if (zs_xr.Count > 0)
            {
                float q = 0;
                for (int i = 0; i < zs_xr.Count; i++)
                {
                    if (zs_xr[i].FLOAT[0] > q)
                    {
                        q = zs_xr[i].FLOAT[0];
                    }
                }
                return q;
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Largest value added to the speed factor in LIJI_jiansu.
    /// </summary>
    public float xf
    {
        get
        {
            if (zs_xf.Count > 0)
            {
                float q = 0;
                for (int i = 0; i < zs_xf.Count; i++)
                {
                    if (zs_xf[i].FLOAT[0] > q)
                    {
                        q = zs_xf[i].FLOAT[0];
                    }
                }
                return q;
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Status tick length in seconds, chosen by the number of live enemies in nowGuai: above 250
    /// gives 1.5, above 150 gives 1.0, otherwise 0.5. Each timed effect multiplies its per-tick
    /// amount by this value, so its per-second rate stays the same.
    /// </summary>
    float SX_zt
    {
        get
        {
            if (GameData.gamedata.nowGuai > 250) return 1.5f;
            else if (GameData.gamedata.nowGuai > 150) return 1.0f;
            else return 0.5f;
        }
    }
    /// <summary>
    /// Runs every tenth frame only: it shows the health bar when bars are on and IS_camera_y_150 is
    /// false, and hides the model MX when IS_camera_y_180 is set or FPS.fps_open() is true.
    /// </summary>
    void Update()
    {
        if (Time.frameCount % 10 == 0)
        {
            if (GameData.gamedata.IS_Xuetiao == true)
            {
                if (GameData.gamedata.gamectrl.IS_camera_y_150 == false)
                {
                    xuetiao.gameObject.SetActive(true);
                }
                else
                {
                    xuetiao.gameObject.SetActive(false);
                }
            }
            else
            {
                xuetiao.gameObject.SetActive(false);
            }
            if (GameData.gamedata.gamectrl.IS_camera_y_180 == true || FPS.fps_open() == true)
            {
                MX.gameObject.SetActive(false);
            }
            else
            {
                MX.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// SH_update runs before the pause check, so hits still land and kill while Game_stop is set;
    /// only the timed effects wait.
    /// </summary>
    void FixedUpdate()
    {
        SH_update();
        if (GameData.gamedata.Game_stop == true) return;
        if (zhuangtai_time < Time.time)
        {
            chixu();
            LIJI_jiansu();
            yanse();
            // The interval is read after the tick, so a change in enemy count affects the
            // following interval.
            zhuangtai_time = Time.time + SX_zt;
        }
    }
    void chixu()
    {
        huoyuansu();
        hanbing();
        zhongdu();
        fushi();
        dianci();
    }
    /// <summary>
    /// While a fire element is attached, deals its sh per second as magic damage, scaled by tick
    /// length and the game speed UI_BIANSU.SU.
    /// </summary>
    void huoyuansu()
    {
        if (huo_yuansu != null)
        {
            mofashanghai((int)(huo_yuansu.sh * SX_zt * UI_BIANSU.SU), huo_yuansu.tadata);
        }
    }
    /// <summary>
    /// Poison deals du_sh per second of remaining time, and the last tick deals only what is left.
    /// Example: du_time 1.25, du_sh 100, tick 0.5 at speed 1 gives 50, 50, then 0.25 * 100 = 25,
    /// and the time ends at 0.
    /// </summary>
    void zhongdu()
    {
        if (Du.du_time > 0)
        {
            if ((SX_zt * UI_BIANSU.SU) < Du.du_time)
            {
                Du.du_time -= (SX_zt * UI_BIANSU.SU);
                mofashanghai((int)(Du.du_sh * SX_zt * UI_BIANSU.SU), Du.tadata);
            }
            else
            {
                mofashanghai((int)(Du.du_sh * Du.du_time), Du.tadata);
                Du.du_time = 0;
            }
        }
        else
        {
            Du.du_time = 0;
            Du.du_sh = 0;
        }
    }
    /// <summary>
    /// fushi_time can end slightly below zero; the tick after that clears all three fields.
    /// </summary>
    void fushi()
    {
        if (fushi_time > 0)
        {
            fushi_jia += fushi_x * SX_zt * UI_BIANSU.SU;
            fushi_time -= SX_zt * UI_BIANSU.SU;
        }
        else
        {
            fushi_time = 0;
            fushi_x = 0;
            fushi_jia = 0;
        }
    }
    /// <summary>
    /// Counts the chill down; once it has run out, the following tick clears bing_sh, the speed
    /// loss used by LIJI_jiansu.
    /// </summary>
    void hanbing()
    {
        if (Bing.bing_time > 0)
        {
            Bing.bing_time -= SX_zt * UI_BIANSU.SU;
        }
        else
        {
            Bing.bing_time = 0;
            Bing.bing_sh = 0;
        }
    }
    /// <summary>
    /// Only counts down; it can end slightly below zero, which every check here treats as off.
    /// </summary>
    void dianci()
    {
        if (dianci_time > 0)
        {
            dianci_time -= SX_zt * UI_BIANSU.SU;
        }
    }
    /// <summary>
    /// Clears the shield flag, applies a skill of kind 一次 once at spawn, then calls texiao whether
    /// or not the enemy has a skill.
    /// </summary>
    void guai_jineng_shezhi_1()
    {
        IS_fanghuzhao = false;
        fanghuzhao = null;
        if (guai_jineng.get_guai_jineng != Guai_JiNeng_enum.none)
        {
            if (guai_jineng.leixing() == Guai_JiNeng_leixing.一次)
            {
                guai_jineng.xiaoguo(this);
            }
        }
        guai_jineng.texiao(this);
    }
    /// <summary>
    /// Runs a 死亡 skill on death. If a fire element was attached, it spawns a tower from
    /// GameData.gamedata.Ta five units above the body and passes it that element's source tower and
    /// stats.
    /// </summary>
    void guai_jineng_die()
    {
        if (guai_jineng.get_guai_jineng != Guai_JiNeng_enum.none)
        {
            if (guai_jineng.leixing() == Guai_JiNeng_leixing.死亡)
            {
                guai_jineng.xiaoguo(this);
            }
        }
        if (huo_yuansu != null)
        {
            GameObject yuansu_ta = Instantiate(GameData.gamedata.Ta[183], this.transform.position + new Vector3(0, 5, 0), new Quaternion());
            yuansu_ta.GetComponent<TaData>().yuansu_shezhi(huo_yuansu.tadata, huo_yuansu.shuxing, huo_yuansu.gongsu, huo_yuansu.fanwei, huo_yuansu.gongji, huo_yuansu.time);
            huo_yuansu = null;
        }
    }
    //--------------------↓伤害
    public void shoushang(long shang, TaData tadata)
    {
        // Kind 0 in SH; mofashanghai uses kind 1 and zhenshi_shanghai kind 2.
        SH(0, shang, tadata);
    }
    public void mofashanghai(long shang, TaData tadata)
    {
        SH(1, shang, tadata);
    }
    public void zhenshi_shanghai(long shang, TaData tadata)
    {
        SH(2, shang, tadata);
    }
    /// <summary>
    /// Credits the raw amount to the tower's JY_data before any reduction, then reduces it by kind:
    /// 0 uses Hujia lowered by the tower's zong_pojia percent, 1 uses mokang, and 2 goes only
    /// through zhenshi_shanghai, with no immunity or bonus. Health is not touched here; SH_update
    /// does that.
    /// </summary>
    public void SH(int S_LEI, long S, TaData tadata)
    {
        tadata.JY_data += S;
        float bili = 1.0f;
        switch (S_LEI)
        {
            case 0:
                // Adds 1 to what hujia_jisuan_shanghai returns. Example: Hujia 40 with zong_pojia
                // 25 passes 40 * 75 / 100 = 30 as the armour value.
                S = 1 + TD_static.hujia_jisuan_shanghai(this.hujia_leixing, this.Hujia * (100 - tadata.zong_pojia) / 100, tadata.shuxing, S);
                // wumian 3 keeps 7/10 of the hit; a positive momian raises physical hits by 40%
                // instead, and when both are set both apply in turn.
                if (wumian > 0)
                {
                    S = S * (10 - wumian) / 10;
                }
                if (momian > 0)
                {
                    S = S * 14 / 10;
                }
                if (rd > 0)
                {
                    bili += rd;
                }
                if (dianci_time > 0)
                {
                    bili += TD_static.ZhongJi(TA_FL.电) * 0.2f;
                }
                // bili is turned into whole percent: rd 0.25 with no electric effect gives 125, so
                // 400 becomes 400 * 125 / 100 = 500. The cast to long drops fractions of a
                // percent.
                if (bili > 1) S = S * (long)(bili * 100) / 100;
                break;
            case 1:
                // Mirrors kind 0 with momian and wumian swapped and without the armour-piercing
                // share.
                S = 1 + TD_static.hujia_jisuan_shanghai(this.hujia_leixing, this.mokang, tadata.shuxing, S);
                if (momian > 0)
                {
                    S = S * (10 - momian) / 10;
                }
                if (wumian > 0)
                {
                    S = S * 14 / 10;
                }
                if (rd > 0)
                {
                    bili += rd;
                }
                if (dianci_time > 0)
                {
                    bili += TD_static.ZhongJi(TA_FL.电) * 0.2f;
                }
                if (bili > 1) S = S * (long)(bili * 100) / 100;
                break;
            case 2:
                S = TD_static.zhenshi_shanghai(this.hujia_leixing, tadata.shuxing, S);
                break;
        }
        // Hits add up within a step, and each hit replaces tadata_SH, so the tower of the last hit
        // gets the kill.
        update_SH += S;
        tadata_SH = tadata;
    }
    /// <summary>
    /// Applies the summed damage once per FixedUpdate. A total at or above Hp_now kills through
    /// siwang without lowering Hp_now and gives tadata_SH Hp_max / 15 extra JY_data (3000 gives
    /// 200); otherwise health drops and the bar refreshes. A negative total is dropped.
    /// </summary>
    public void SH_update()
    {
        if (update_SH < 0)
        {
            update_SH = 0;
        }
        if (update_SH > 0)
        {
            if (update_SH >= Hp_now)
            {
                siwang(tadata_SH);
                long dieT = Hp_max / 15;
                if (dieT > 0)
                {
                    tadata_SH.JY_data += dieT;
                }
            }
            else
            {
                Hp_now -= update_SH;
                xuetiao.newxuetiao();
            }
            update_SH = 0;
        }
    }
    //-------------------↓颜色变换
    public void yanse()
    {
        // Picks one tint in this order: no effect, stun, poison, chill, then fire. Enemies with
        // the 霸体 skill show red when they have no effect, are stunned or are chilled, but poison
        // shows green for them too. The tint goes on the first material of each renderer.
        Color color = new Color();
        if (Bing.bing_time <= 0 && Du.du_time <= 0 && guaigo.xuanyun_time <= 0 && huo_yuansu == null)
        {
            if (guai_jineng.get_guai_jineng == Guai_JiNeng_enum.霸体)
            {
                color = Color.red;
            }
            else
            {
                color = Color.white;
            }
        }
        else if (guaigo.xuanyun_time > 0)
        {
            if (guai_jineng.get_guai_jineng == Guai_JiNeng_enum.霸体)
            {
                color = Color.red;
            }
            else
            {
                color = Color.yellow;
            }
        }
        else if (Du.du_time > 0)
        {
            color = Color.green;
        }
        else if (Bing.bing_time > 0)
        {
            if (guai_jineng.get_guai_jineng == Guai_JiNeng_enum.霸体)
            {
                color = Color.red;
            }
            else
            {
                color = new Color(0.5f, 0.5f, 1, 1);
            }
        }
        else if (huo_yuansu != null)
        {
            color = Color.red;
        }
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].materials[0].color = color;
        }
    }
    /// <summary>
    /// The factor is floored at 0.2 before UI_BIANSU.SU is applied. Example: max_speed 5 and factor
    /// 0.5 at speed 1 give speed 2.5, angular speed 5 * 100 * 0.5 + 1200 = 1450 and acceleration 5
    /// * 10 * 0.5 + 80 = 105.
    /// </summary>
    private void speed_jisuan(float xishu)
    {
        if (xishu < 0.2f) xishu = 0.2f;
        xishu *= UI_BIANSU.SU;
        nav.speed = max_speed * 1 * xishu;
        nav.angularSpeed = max_speed * 10 * 10.0f * xishu + 1200;
        nav.acceleration = max_speed * 10 * 1.0f * xishu + 80;
    }
    /// <summary>
    /// The factor starts at 1, and 霸体 skips every change. Example: bing_sh 0.3, xr 0.2, xf 0 and no
    /// electric effect give 1 - 0.3 - 0.2 = 0.5.
    /// </summary>
    public void LIJI_jiansu()
    {
        float f = 1;
        if (guai_jineng.get_guai_jineng != Guai_JiNeng_enum.霸体)
        {
            f -= Bing.bing_sh;
            f -= xr;
            f += xf;
            if (dianci_time > 0) f += 0.5f;
        }
        speed_jisuan(f);
    }
    /// <summary>
    /// Guarded by die, so later calls do nothing. In order, it removes the enemy from every tower's
    /// target list, clears the focus target if it was this enemy, credits the kill to the tower and
    /// its element source, runs death skills and the electric burst, then hands the enemy back to
    /// the pool and updates counts, money and task progress.
    /// </summary>
    public void siwang(TaData tadata)
    {
        if (die == false)
        {
            Leida_Remove();
            if (GameData.gamedata.gamectrl.UI_DIREN.jihuo == this)
            {
                GameData.gamedata.gamectrl.UI_DIREN.jihuo = null;
                GameData.gamedata.gamectrl.UI_DIREN.jihuo_tub.SetActive(false);
                GameData.gamedata.ui_top.top_tishi("集火目标已清除！", Color.white);
            }
            // die is set before the burst, so if the overlap finds this enemy it is skipped.
            die = true;
            if (tadata.yuansu_tadata != null)
            {
                tadata.yuansu_tadata.Shadi += Renkou;
            }
            tadata.Shadi += Renkou;
            if (tadata.jingxian != null)
            {
                tadata.jingxian_js(Renkou);
            }
            if (tadata.linhun != null)
            {
                tadata.linhun_chufa(Renkou);
            }
            guai_jineng_die();
            //-----------------------↓电池提
            if (dianciti)
            {
                if (dianciti_buff > 0)
                {
                    // 1 << 9 limits the search to physics layer 9; dianchiti_SH is read once, so
                    // every enemy in the 15-unit radius takes the same amount.
                    Collider[] colls = Physics.OverlapSphere(this.transform.position, 15, (1 << 9));
                    long dianciti_sh = dianchiti_SH;
                    for (int i = 0; i < colls.Length; i++)
                    {
                        GuaiData guaidata = CHI.Get_CHI.GetChi_Guaidata(colls[i].gameObject);
                        if (guaidata != null && guaidata.die == false && dianciti != null)
                        {
                            guaidata.mofashanghai(dianciti_sh, dianciti);
                        }
                    }
                    //------------------------------↓特效
                    if (FPS.fps_open() == false)
                    {
                        if (GameData.gamedata.IS_Texiao == true) GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[59], this.transform.position, new Quaternion());
                    }
                }
            }
            CHI.Get_CHI.Destroy_GuaiData(this);
            CHI.Get_CHI.Remove_Guaidata(this);
            // nowGuai and dieGuai count Renkou, not enemies, so an enemy with Renkou 3 frees three
            // places.
            GameData.gamedata.nowGuai -= Renkou;
            GameData.gamedata.dieGuai += Renkou;
            GameData.gamedata.gamevictory.tijiaorenwu(3, GameData.gamedata.dieGuai);
            GameData.gamedata.tj_tongbi += this.money;
            GameData.gamedata.money += this.money;
            GameData.gamedata.ui_top.ui_new();
            // Enemies titled 老板 also add one tower population and five to the shibai limit, report
            // task 2 with caidian and count a boss kill for the tower.
            if (this.chenghao == "老板")
            {
                GameData.gamedata.ui_top.top_tishi("+1人口、+5怪物上限", Color.yellow);
                GameData.gamedata.gamevictory.tijiaorenwu(2, caidian);
                GameData.gamedata.ta_renkou_max += 1;
                GameData.gamedata.gamevictory.shibai += 5;
                GameData.gamedata.ui_top.ui_new();
                GameData.gamedata.gamevictory.renwuK_shezhi();
                GameData.gamedata.tj_boss += 1;
                tadata.shaboss++;
            }
            // The death effect is skipped while FPS.fps_open() is true.
            if (FPS.fps_open() == false)
            {
                CHI.Get_CHI.Instantiate_Guai_DIE(guai_die, tran.position, tran.rotation, this.money);
            }
        }
    }

    /// <summary>
    /// Resets every effect field and restores full health. It is called after the base stats are
    /// set, because speed_jisuan needs max_speed and guai_jineng_shezhi_1 needs the skill.
    /// </summary>
    private void new_guai()
    {
        Hp_now = Hp_max;
        die = false;
        xuetiao.newxuetiao();
        momian = 0;
        wumian = 0;
        guai_jineng_shezhi_1();
        speed_jisuan(1);
        Du.du_time = 0;
        Du.du_sh = 0;
        Bing.bing_time = 0;
        Bing.bing_sh = 0;
        fushi_time = 0;
        fushi_x = 0;
        fushi_jia = 0;
        zs_rd.Clear();
        zs_xr.Clear();
        zs_xf.Clear();
        zs_hj.Clear();
        zs_mk.Clear();
        Shang_buff = 0;
        xingbiao = 0;
        xingyin = 0;
        xingyun = false;
        dianciti_buff = 0;
        dianchiti_SH = 0;
        dianciti = null;
        dongjie = 0;
        huo_yuansu = null;
        guaigo.xuanyun_time = 0;
        dianci_time = 0;
        update_SH = 0;
        tadata_SH = null;
    }

    /// <summary>
    /// The hujia and mokang arguments become the base values that active effects later lower.
    /// </summary>
    public void new_guai_shezhi(long maxhp, ShuXing hujia_lei, int hujia, int mokang, float max_yidong, int renkou, int _money, string ch, Vector3 daxiao, int caid, Guai_JiNeng_enum guaijineng)
    {
        this.caidian = caid;
        this.chenghao = ch;
        this.Hp_max = maxhp;
        this.hujia_leixing = hujia_lei;
        this.hujia_ = hujia;
        this.mokang_ = mokang;
        this.max_speed = max_yidong;
        this.Renkou = renkou;
        this.money = _money;
        this.transform.localScale = daxiao;
        guai_jineng.set_guai_jineng = guaijineng;
        CHI.Get_CHI.ADD_Guaidata(this);
        new_guai();
    }
    /// <summary>
    /// Scans every tower in CHI.CHI_Tadata and drops list entries whose GameObject is this one;
    /// null entries are left.
    /// </summary>
    void Leida_Remove()
    {
        for (int i = 0; i < CHI.Get_CHI.CHI_Tadata.Count; i++)
        {
            for (int q = 0; q < CHI.Get_CHI.CHI_Tadata[i].leida.leida.Count; q++)
            {
                if (CHI.Get_CHI.CHI_Tadata[i].leida.leida[q] != null)
                {
                    if (CHI.Get_CHI.CHI_Tadata[i].leida.leida[q].gameObject == gameObject)
                    {
                        CHI.Get_CHI.CHI_Tadata[i].leida.leida.Remove(CHI.Get_CHI.CHI_Tadata[i].leida.leida[q]);
                    }
                }
            }
        }
    }
}
