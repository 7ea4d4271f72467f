/*
 * Registers one skill's effect on the tower data it belongs to (tadata) and stores the effect's
 * numbers, either in this instance's jineng_int and jineng_float arrays or directly in tadata
 * fields. Most slot methods compare a tadata slot with this, allocate fresh arrays only when the
 * slot changes owner, then overwrite the parameters; a few check the slot for null, so the first
 * owner stays, and also enter the tower in a list on GameData.gamedata. Methods that add to
 * JIACHENG_* and other counters stack on every call. The aura methods search towers within half of
 * zong_fanwei through CHI.Get_CHI.tadata_juli and raise their Guanghuan_* values only upward.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class JiNeng
{
    /// <summary>
    /// Claims tadata.dianciti for this instance; the array is reallocated, so zeroed, only when
    /// another instance held the slot, and every call then overwrites element 0 with x.
    /// </summary>
    void dianciti(float x)
    {
        if (tadata.dianciti != this)
        {
            tadata.dianciti = this;
            jineng_float = new float[1];
        }
        jineng_float[0] = x;
    }

    /// <summary>
    /// Same claim-then-overwrite pattern: level L in jineng_int[0], x in jineng_float[0].
    /// </summary>
    void xingyun(int L, float x)
    {
        if (tadata.xingyun != this)
        {
            tadata.xingyun = this;
            jineng_int = new int[1];
            jineng_float = new float[1];
        }
        jineng_int[0] = L;
        jineng_float[0] = x;
    }

    /// <summary>
    /// Allocates three ints and one float on first claim but writes only jineng_int[0] and [1]; the
    /// rest keep the zero from allocation unless set elsewhere.
    /// </summary>
    void linhun(int SD, int time)
    {
        if (tadata.linhun != this)
        {
            tadata.linhun = this;
            jineng_int = new int[3];
            jineng_float = new float[1];
        }
        jineng_int[0] = SD;
        jineng_int[1] = time;
    }

    /// <summary>
    /// Stores L in jineng_int[0] under the jisuzhadan slot.
    /// </summary>
    void jisuzhadan(int L)
    {
        if (tadata.jisuzhadan != this)
        {
            tadata.jisuzhadan = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = L;
    }

    /// <summary>
    /// Stores xishu in jineng_float[0] under the zhansha slot.
    /// </summary>
    void zhansha(float xishu)
    {
        if (tadata.zhansha != this)
        {
            tadata.zhansha = this;
            jineng_float = new float[1];
        }
        jineng_float[0] = xishu;
    }

    void shouji(int xishu)
    {
        if (tadata.shouji != this)
        {
            tadata.shouji = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = xishu;
    }

    /// <summary>
    /// Only records the owner; no parameters are stored.
    /// </summary>
    void xingbiao()
    {
        if (tadata.xingbiao != this)
        {
            tadata.xingbiao = this;
        }
    }

    void zhuangtian(int xishu)
    {
        if (tadata.zhuangtian != this)
        {
            tadata.zhuangtian = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = xishu;
    }

    void tongji(int xishu)
    {
        if (tadata.tongji != this)
        {
            tadata.tongji = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = xishu;
    }

    /// <summary>
    /// Stores JL in jineng_int[0] under the dongneng slot.
    /// </summary>
    void dongneng(int JL)
    {
        if (tadata.dongneng != this)
        {
            tadata.dongneng = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = JL;
    }

    /// <summary>
    /// Assigned without a check, so whichever instance calls last owns the slot; no arrays are
    /// touched.
    /// </summary>
    void chudian()
    {
        tadata.chudian = this;
    }

    void dianci()
    {
        tadata.dianci = this;
    }

    /// <summary>
    /// Assigns rather than adds: JIACHENG_DNACANG_HUANDAN_sudu becomes DNACANG_HUANDAN_sudu times
    /// jc. Example: base 2, jc 0.3, and qh_chongneng1_x 0.1 while qh_chongneng1 is on give 2 * 0.4
    /// = 0.8.
    /// </summary>
    void jineng_chongnengqianghua(float jc)
    {
        if (game_xkj.qh_chongneng1)
        {
            jc += game_xkj.qh_chongneng1_x;
        }
        tadata.JIACHENG_DNACANG_HUANDAN_sudu = tadata.DNACANG_HUANDAN_sudu * jc;
    }

    void jineng_jingxian(int SD)
    {
        if (tadata.jingxian != this)
        {
            tadata.jingxian = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = SD;
    }

    /// <summary>
    /// With dian_lengque on, S is scaled and truncated: 100 with dian_lengque_x 0.8 gives 80.
    /// jineng_float[0] is DL plus a hundredth of the TD_static.Keji("电-超负荷") value, so DL 0.2 and a
    /// value of 5 give 0.25; jineng_float[1] holds S as a float. jineng_int and jineng_float[2] are
    /// allocated but not written here.
    /// </summary>
    void jineng_zaoleipi(int S, float DL)
    {
        if (game_xkj.dian_lengque)
        {
            S = (int)(S * game_xkj.dian_lengque_x);
        }
        if (tadata.zaoleipi != this)
        {
            tadata.zaoleipi = this;
            jineng_float = new float[3];
            jineng_int = new int[1];
        }
        jineng_float[0] = DL + TD_static.Keji("电-超负荷") * 0.01f;
        jineng_float[1] = S;
    }

    /// <summary>
    /// Same scaling and layout as jineng_zaoleipi, but only the float array is allocated.
    /// </summary>
    void jineng_dianliao(int S, float DL)
    {
        if (game_xkj.dian_lengque)
        {
            S = (int)(S * game_xkj.dian_lengque_x);
        }
        if (tadata.dianliao != this)
        {
            tadata.dianliao = this;
            jineng_float = new float[3];
        }
        jineng_float[0] = DL + TD_static.Keji("电-超负荷") * 0.01f;
        jineng_float[1] = S;
    }

    /// <summary>
    /// jineng_int[0] adds a third of the Keji("电-超负荷") value with integer division, so 7 adds 2.
    /// Both effect fields are set to 弹跳攻击 here and again inside jineng_xiaoguo_tanshe, which also
    /// adds T to texiao_tanshe.
    /// </summary>
    void jineng_dianji(int T, int DL)
    {
        if (tadata.dianji != this)
        {
            tadata.dianji = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = DL + TD_static.Keji("电-超负荷") / 3;
        tadata.xiaoguo_no = zidan_xiaoguo.弹跳攻击;
        tadata.B_xiaoguo_no = zidan_xiaoguo.弹跳攻击;
        jineng_xiaoguo_tanshe(T);
    }

    /// <summary>
    /// The slot test is for null, not for this: the first instance to register keeps fadian and the
    /// tower joins max_cdian once, while every call, from any instance, still adds DL to fadian_l.
    /// </summary>
    void jineng_fadian(float DL)
    {
        if (game_xkj.fadian)
        {
            DL += game_xkj.fadian_x;
        }
        if (tadata.fadian == null)
        {
            GameData.gamedata.max_cdian.Add(tadata);
            tadata.fadian = this;
            jineng_float = new float[1];
        }
        tadata.fadian_l += DL;
    }

    /// <summary>
    /// Same null-guarded registration, into max_dian; each call adds DL to dianchi_l and then
    /// refreshes the top bar through ui_dianliang.
    /// </summary>
    void jineng_dianchi(int DL)
    {
        if (game_xkj.dianchi)
        {
            DL += game_xkj.dianchi_x;
        }
        if (tadata.dianchi == null)
        {
            GameData.gamedata.max_dian.Add(tadata);
            tadata.dianchi = this;
            jineng_int = new int[1];
        }
        tadata.dianchi_l += DL;
        GameData.gamedata.ui_top.ui_dianliang();
    }

    /// <summary>
    /// The tower joins Gs_xstc only while xstc is null, so repeated calls add no duplicates.
    /// </summary>
    void jineng_xunsutianchong()
    {
        if (tadata.xstc == null)
        {
            GameData.gamedata.Gs_xstc.Add(tadata);
            tadata.xstc = this;
        }
    }

    void jineng_huoliquankai()
    {
        if (tadata.hlqk != this)
        {
            tadata.hlqk = this;
        }
    }

    void jineng_beishueiyizhan()
    {
        if (tadata.bsyz != this)
        {
            tadata.bsyz = this;
        }
    }

    /// <summary>
    /// Both values grow with n = TD_static.ZhongJi(TA_FL.喷射): X = 0.5 + 0.1n and T = 2 + 0.5n, so n
    /// = 3 gives 0.8 and 3.5. They go to tadata fields, not to the two-float array allocated here.
    /// </summary>
    void jineng_yetifushi()
    {
        if (tadata.yetifushi != this)
        {
            tadata.yetifushi = this;
            jineng_float = new float[2];
        }
        tadata.yetifushi_X = 0.5f + TD_static.ZhongJi(TA_FL.喷射) * 0.1f;
        tadata.yetifushi_T = 2 + TD_static.ZhongJi(TA_FL.喷射) * 0.5f;
    }

    /// <summary>
    /// Registers the tower in Gs_dyck once, guarded by the null test on dyck.
    /// </summary>
    void jineng_danyaocangku()
    {
        if (tadata.dyck == null)
        {
            GameData.gamedata.Gs_dyck.Add(tadata);
            tadata.dyck = this;
        }
    }

    /// <summary>
    /// Registers the tower in Gs_cyjx once, guarded by the null test on cyjx.
    /// </summary>
    void jineng_chaoyuejixian()
    {
        if (tadata.cyjx == null)
        {
            GameData.gamedata.Gs_cyjx.Add(tadata);
            tadata.cyjx = this;
        }
    }

    /// <summary>
    /// gxfc_L is assigned straight from TD_static.ZhongJi(TA_FL.资源); the allocated int array is not
    /// written.
    /// </summary>
    void jineng_gongxifacai()
    {
        if (tadata.gxfc != this)
        {
            tadata.gxfc = this;
            jineng_int = new int[1];
        }
        tadata.gxfc_L = TD_static.ZhongJi(TA_FL.资源);
    }

    /// <summary>
    /// Layout: jineng_int holds L, fw, time; jineng_float holds gs, xs.
    /// </summary>
    void jineng_fengyuansu(int L,float gs,int fw,float xs,int time)
    {
        if (tadata.fengyuansu != this)
        {
            tadata.fengyuansu = this;
            jineng_int = new int[3];
            jineng_float = new float[2];
        }
        jineng_int[0] = L;
        jineng_int[1] = fw;
        jineng_int[2] = time;
        jineng_float[0] = gs;
        jineng_float[1] = xs;
    }

    /// <summary>
    /// Same layout as jineng_fengyuansu.
    /// </summary>
    void jineng_shueiyuansu(int L, float gs, int fw, float xs, int time)
    {
        if (tadata.shueiyuansu != this)
        {
            tadata.shueiyuansu = this;
            jineng_int = new int[3];
            jineng_float = new float[2];
        }
        jineng_int[0] = L;
        jineng_int[1] = fw;
        jineng_int[2] = time;
        jineng_float[0] = gs;
        jineng_float[1] = xs;
    }

    /// <summary>
    /// Same layout as jineng_fengyuansu, plus sh in jineng_float[2].
    /// </summary>
    void jineng_huoyuansu(int L, float gs, int fw, float xs, int time,float sh)
    {
        if (tadata.huoyuansu != this)
        {
            tadata.huoyuansu = this;
            jineng_int = new int[3];
            jineng_float = new float[3];
        }
        jineng_int[0] = L;
        jineng_int[1] = fw;
        jineng_int[2] = time;
        jineng_float[0] = gs;
        jineng_float[1] = xs;
        jineng_float[2] = sh;
    }

    void jineng_silie(float xs)
    {
        if (tadata.silie != this)
        {
            tadata.silie = this;
            jineng_float = new float[1];
        }
        jineng_float[0] = xs;
    }

    void jineng_dongjie(float xs)
    {
        if (tadata.dongjie != this)
        {
            tadata.dongjie = this;
            jineng_float = new float[1];
        }
        jineng_float[0] = xs;
    }

    /// <summary>
    /// Stores L in jineng_int[0] and xs in jineng_float[0] under the huoyanxianji slot.
    /// </summary>
    void jineng_huoyanxianji(int L, float xs)
    {
        if (tadata.huoyanxianji != this)
        {
            tadata.huoyanxianji = this;
            jineng_int = new int[1];
            jineng_float = new float[1];
        }
        jineng_int[0] = L;
        jineng_float[0] = xs;
    }

    /// <summary>
    /// On first claim the instance also joins hao_kjj and hao_kuaijie_ is called; later calls only
    /// overwrite cx, cd, tb and xs. jineng_float[1] is left for zd_tuhao to write.
    /// </summary>
    void jineng_tuhao(int cx, int cd, int tb, float xs)
    {
        if (tadata.texiao_tuhao != this)
        {
            tadata.texiao_tuhao = this;
            jineng_int = new int[3];
            jineng_float = new float[2];
            GameData.gamedata.hao_kjj.Add(this);
            GameData.gamedata.hao_kuaijie_();
        }
        jineng_int[0] = cx;
        jineng_int[1] = cd;
        jineng_int[2] = tb;
        jineng_float[0] = xs;
    }
    /// <summary>
    /// Acts only while texiao_tuhao_nowcd is zero or below. Money must strictly exceed
    /// texiao_tuhao_tb, so holding exactly the cost shows the red "铜币不足" message and plays sound 1.
    /// On success the cost is taken, the money display is refreshed and jineng_float[1] is set to
    /// texiao_tuhao_cd.
    /// </summary>
    void zd_tuhao()
    {
        if (tadata.texiao_tuhao_nowcd <= 0)
        {
            if (GameData.gamedata.money > tadata.texiao_tuhao_tb)
            {
                GameData.gamedata.money -= tadata.texiao_tuhao_tb;
                GameData.gamedata.ui_top.ui_new_money();
                GameData.gamedata.gamesource.playsource(21, .5f, 1);
                jineng_float[1] = tadata.texiao_tuhao_cd;
                // Candidates come from within half of zong_fanwei; only those tagged "Ta" are
                // changed.
                List<TaData> fujin_ta = CHI.Get_CHI.tadata_juli(tadata.transform.position, tadata.zong_fanwei / 2);
                for (int i = 0; i < fujin_ta.Count; i++)
                {
                    if (fujin_ta[i].tag == "Ta")
                    {
                        TaData ta = fujin_ta[i];
                        // Factor is texiao_tuhao_xs plus zong_jineng / 4000, capped at 3: xs 1.5
                        // with zong_jineng 8000 gives 3.5, clipped to 3.
                        ta.tuhao_jc_xs = tadata.texiao_tuhao_xs + tadata.zong_jineng / 4000f;
                        if (ta.tuhao_jc_xs > 3)
                        {
                            ta.tuhao_jc_xs = 3;
                        }

                        ta.tuhao_jc_time = tadata.texiao_tuhao_cx;
                        GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[41], ta.transform.position, ta.transform.rotation);
                        // NEW is called after the factor and duration are set on each tower.
                        ta.NEW();
                    }
                }
            }
            else
            {
                GameData.gamedata.ui_top.top_tishi("铜币不足", Color.red);
                GameData.gamedata.gamesource.playsource(1, 1, 1);
            }
        }
    }

    /// <summary>
    /// On first claim jineng_bool is set when ta_name is "间谍-3".
    /// </summary>
    void jineng_huihuo(int tb, float xs,int tg)
    {
        if (tadata.texiao_huihuo != this)
        {
            tadata.texiao_huihuo = this;
            jineng_int = new int[1];
            jineng_float = new float[1];
            if (tadata.ta_name == "间谍-3")
            {
                jineng_bool = true;
            }
        }
        // With texiao_huihuo_IS set, tb and xs are stored, projectiles switch to 铜币 with ShuXing.水
        // and tg extra targets are added; for now_JINENG 乾坤3 one bounce is added too. Otherwise
        // both values are zeroed and 石头 with ShuXing.地 is set; the calls with 0 add nothing to the
        // target and bounce counters.
        if (tadata.texiao_huihuo_IS)
        {

            jineng_int[0] = tb;
            jineng_float[0] = xs;
            tadata.zidan_no = zidan_leixing.铜币;
            tadata.B_zidan_no = zidan_leixing.铜币;
            tadata.shuxing = ShuXing.水;
            jineng_xiaoguo_duochongjian( tg);
            if (now_JINENG == jineng.乾坤3)
            {
                tadata.xiaoguo_no = zidan_xiaoguo.弹跳攻击;
                tadata.B_xiaoguo_no = zidan_xiaoguo.弹跳攻击;
                jineng_xiaoguo_tanshe(1);
            }
        }
        else
        {
            jineng_int[0] = 0;
            jineng_float[0] = 0;
            tadata.zidan_no = zidan_leixing.石头;
            tadata.B_zidan_no = zidan_leixing.石头;
            tadata.shuxing = ShuXing.地;
            jineng_xiaoguo_duochongjian(0);
            jineng_xiaoguo_tanshe(0);
        }
    }

    /// <summary>
    /// The lixi object is created once, so xs from later calls is ignored. IS_lixi guards the
    /// block, so it runs again only after the flag is cleared; Remove before Add keeps the list
    /// from gaining a second entry.
    /// </summary>
    void jineng_lixi(float xs)
    {
        if (tadata.texiao_lixi == null)
        {
            tadata.texiao_lixi = new lixi(xs);
        }
        if (!tadata.texiao_lixi.IS_lixi)
        {
            tadata.texiao_lixi.IS_lixi = true;
            GameData.gamedata.gamechuguai.bo_money_xs.Remove(tadata.texiao_lixi);
            GameData.gamedata.gamechuguai.bo_money_xs.Add(tadata.texiao_lixi);
            GameData.gamedata.ui_top.ui_new_money();
        }

    }

    /// <summary>
    /// Adds 10%, 20% or 30% of jichu_jineng2 at UI_BIANSU.SU 2, 2.5 or 3; the float comparisons are
    /// exact, so any other value adds nothing. Example: jichu_jineng2 100 at 2.5 adds 20.
    /// </summary>
    void jineng_xiaoguo_jiasubuchang()
    {
        if (UI_BIANSU.SU == 2)
        {
            tadata.JIACHENG_jineng += (int)(tadata.jichu_jineng2 * 0.1f);
        }
        else if (UI_BIANSU.SU == 2.5f)
        {
            tadata.JIACHENG_jineng += (int)(tadata.jichu_jineng2 * 0.2f);
        }
        else if (UI_BIANSU.SU == 3)
        {
            tadata.JIACHENG_jineng += (int)(tadata.jichu_jineng2 * 0.3f);
        }
    }

    /// <summary>
    /// Layout: jineng_int holds L and BUFF, jineng_float holds G and Z.
    /// </summary>
    void jineng_xiaoguo_shang(int L,int BUFF,float G,float Z)
    {
        if (tadata.shangkou != this)
        {
            tadata.shangkou = this;
            jineng_int = new int[2];
            jineng_float = new float[2];
        }
        jineng_int[0] = L;
        jineng_int[1] = BUFF;
        jineng_float[0] = G;
        jineng_float[1] = Z;
    }

    /// <summary>
    /// Stores L in jineng_int[0] and S in jineng_float[0] under the zhisi slot.
    /// </summary>
    void jineng_xiaoguo_si(int L,float S)
    {
        if (tadata.zhisi != this)
        {
            tadata.zhisi = this;
            jineng_int = new int[1];
            jineng_float = new float[1];
        }
        jineng_int[0] = L;
        jineng_float[0] = S;
    }

    void jineng_xiaoguo_she(float xishu)
    {
        if (tadata.she != this)
        {
            tadata.she = this;
            jineng_float = new float[1];
        }
        jineng_float[0] = xishu;
    }

    void jineng_xiaoguo_poduen(int xishu)
    {
        if (tadata.poduen != this)
        {
            tadata.poduen = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = xishu;
    }
    /// <summary>
    /// Both values add straight onto tadata, so each call stacks.
    /// </summary>
    void jineng_xiaoguo_baoji(int bjl, float bjsh)
    {
        tadata.JIACHENG_B_lv += bjl;
        tadata.JIACHENG_B_shang += bjsh;
    }

    /// <summary>
    /// Adds jichu_sudu2 times xishu, with qh_gongsu1_x added first when enabled: base 1.2 with
    /// xishu 0.25 adds 0.3.
    /// </summary>
    void jineng_xiaoguo_sudu(float xishu)
    {
        if (game_xkj.qh_gongsu1)
        {
            xishu += game_xkj.qh_gongsu1_x;
        }
        tadata.JIACHENG_sudu += tadata.jichu_sudu2 * xishu;
    }

    void jineng_xiaoguo_duochongjian(int xishu)
    {
        tadata.JIACHENG_GongJiMuBiaoShu += xishu;
    }

    /// <summary>
    /// Truncated per call: jichu_gongji2 55 with xishu 0.1 gives 5.5, so 5 is added.
    /// </summary>
    void jineng_xiaoguo_qianghuagongji(float xishu)
    {
        tadata.JIACHENG_gongji += (int)(tadata.jichu_gongji2 * xishu);
    }
    /// <summary>
    /// Same as the attack bonus, on jichu_fanwei2, with qh_fanwei1_x added when enabled.
    /// </summary>
    void jineng_xiaoguo_tance(float xishu)
    {
        if (game_xkj.qh_fanwei1)
        {
            xishu += game_xkj.qh_fanwei1_x;
        }
        tadata.JIACHENG_fanwei += (int)(tadata.jichu_fanwei2 * xishu);
    }

    /// <summary>
    /// The du object is created once and linked back to tadata. Damage accumulates on each call as
    /// sh_gd + zong_jineng * sh_xishu, truncated: 20 + 300 * 0.15 adds 65. Duration is overwritten
    /// with the latest time.
    /// </summary>
    void jineng_xiaoguo_du(int sh_gd,float sh_xishu,float time)
    {
        if (tadata.TeXiao_Du == null)
        {
            tadata.TeXiao_Du = new du();
            tadata.TeXiao_Du.tadata = this.tadata;

        }
        tadata.TeXiao_Du.du_sh += (int)(sh_gd + tadata.zong_jineng * sh_xishu);
        tadata.TeXiao_Du.du_time = time;
    }

    /// <summary>
    /// sh and time are replaced only when sh beats the current bing_sh, so a weaker call leaves the
    /// time alone; sh_xishu adds on every call.
    /// </summary>
    void jineng_xiaoguo_bing(float time, float sh,float sh_xishu)
    {
        if (tadata.TeXiao_Bing == null)
        {
            tadata.TeXiao_Bing = new bing();

        }
        if (tadata.TeXiao_Bing.bing_sh < sh)
        {
            tadata.TeXiao_Bing.bing_sh = sh;
            tadata.TeXiao_Bing.bing_time = time;
        }
        tadata.TeXiao_Bing.sh_xishu += sh_xishu;
    }
    /// <summary>
    /// Each numbered method sets the normal and B effect pair; whichever runs last wins.
    /// </summary>
    void jineng_xiaoguo_23()
    {
        tadata.xiaoguo_no = zidan_xiaoguo.穿透;
        tadata.B_xiaoguo_no = zidan_xiaoguo.暴击穿透;
    }
    void jineng_xiaoguo_24()
    {
        tadata.xiaoguo_no = zidan_xiaoguo.爆炸;
        tadata.B_xiaoguo_no = zidan_xiaoguo.暴击爆炸;
    }

    void jineng_xiaoguo_25()
    {
        tadata.xiaoguo_no = zidan_xiaoguo.燃烧瓶;
        tadata.B_xiaoguo_no = zidan_xiaoguo.燃烧瓶;

    }
    void jineng_xiaoguo_26()
    {
        tadata.xiaoguo_no = zidan_xiaoguo.冷冻瓶;
        tadata.B_xiaoguo_no = zidan_xiaoguo.冷冻瓶;
    }
    /// <summary>
    /// At least 1 is added: DNACANG_MAX 3 with xishu 0.2 gives 0.6, truncated to 0, then raised to
    /// 1.
    /// </summary>
    void jineng_xiaoguo_dancang(float xishu)
    {
        int sx = (int)(tadata.DNACANG_MAX * xishu);
        if (sx <= 0)
        {
            sx = 1;
        }
        tadata.JIACHENG_DNACANG_MAX += sx;
    }

    /// <summary>
    /// Unlike most slot methods, both values accumulate with +=; new arrays start at 0, so the
    /// first call after a claim stores exactly the given values.
    /// </summary>
    void jineng_xiaoguo_huogong(int sh_gd,float sh_xishu)
    {
        if (tadata.huo != this)
        {
            tadata.huo = this;
            jineng_float = new float[1];
            jineng_int = new int[1];
        }
        jineng_float[0] += sh_xishu;
        jineng_int[0] += sh_gd;
    }

    void jineng_xiaoguo_jineng(float xishu)
    {
        tadata.JIACHENG_jineng += (int)(tadata.jichu_jineng2 * xishu);
    }

    void jineng_xiaoguo_pojia(int xishu)
    {
        tadata.JIACHENG_Po_jia += xishu;
    }
    /// <summary>
    /// Stores xishu in jineng_int[0] and xishu_sh in jineng_float[0] under the zhuanquan slot.
    /// </summary>
    void jineng_xiaoguo_zhuanquan(int xishu,float xishu_sh)
    {
        if (tadata.zhuanquan != this)
        {
            tadata.zhuanquan =this;
            jineng_int = new int[1];
            jineng_float = new float[1];
        }
        jineng_int[0] = xishu;
        jineng_float[0] = xishu_sh;
    }

    /// <summary>
    /// Adds onto Texiao_duenji; jineng_xiaoguo_dadi also calls this.
    /// </summary>
    void jineng_xiaoguo_xuanyun(int xishu)
    {
        tadata.Texiao_duenji += xishu;
    }
    void jineng_xiaoguo_51()
    {
        tadata.xiaoguo_no = zidan_xiaoguo.溅射;
        tadata.B_xiaoguo_no = zidan_xiaoguo.溅射暴击;
    }
    /// <summary>
    /// 53 and 53_0 pick 大喷射 and 小喷射 for both effect fields.
    /// </summary>
    void jineng_xiaoguo_53()
    {
        tadata.xiaoguo_no = zidan_xiaoguo.大喷射;
        tadata.B_xiaoguo_no = zidan_xiaoguo.大喷射;
    }
    void jineng_xiaoguo_53_0()
    {
        tadata.xiaoguo_no = zidan_xiaoguo.小喷射;
        tadata.B_xiaoguo_no = zidan_xiaoguo.小喷射;
    }
    /// <summary>
    /// xishu gains a hundredth of the summed GH_GJ values for "攻击光环效率" and "全能光环效率", plus
    /// gh_gongji_x and gh_suoyou_x when their flags are set. A tower takes jichu_gongji2 * xishu
    /// only when that meets or beats its current Guanghuan_gongji, with a timer of 10 *
    /// UI_BIANSU.SU; a stronger aura and its timer stay. Example: 80 * 0.25 = 20 replaces a current
    /// 15.
    /// </summary>
    void jineng_xiaoguo_54(float xishu)
    {
        xishu += (TD_static.GH_GJ("攻击光环效率") + TD_static.GH_GJ("全能光环效率")) * 0.01f;
        if (game_xkj.gh_gongji)
        {
            xishu += game_xkj.gh_gongji_x;
        }
        if (game_xkj.gh_suoyou)
        {
            xishu += game_xkj.gh_suoyou_x;
        }
        List<TaData> fujin_ta = CHI.Get_CHI.tadata_juli(tadata.transform.position, tadata.zong_fanwei / 2);
        for (int i = 0; i < fujin_ta.Count; i++)
            if (fujin_ta[i].tag == "Ta")
            {
                TaData ta = fujin_ta[i];
                // The test uses the untruncated product while the stored value is truncated.
                if (ta.jichu_gongji2 * xishu >= ta.Guanghuan_gongji)
                {
                    ta.Guanghuan_gongji = (int)(ta.jichu_gongji2 * xishu);
                    ta.Guanghuan_gongji_time = 10 * UI_BIANSU.SU;
                }
            }
    }
    /// <summary>
    /// Same rule as the attack aura, on jichu_sudu2 into Guanghuan_sudu, stored without truncation.
    /// </summary>
    void jineng_xiaoguo_55(float xishu)
    {
        xishu += (TD_static.GH_GJ("攻速光环效率") + TD_static.GH_GJ("全能光环效率")) * 0.01f;
        if (game_xkj.gh_gongsu)
        {
            xishu += game_xkj.gh_gongsu_x;
        }
        if (game_xkj.gh_suoyou)
        {
            xishu += game_xkj.gh_suoyou_x;
        }
        List<TaData> fujin_ta = CHI.Get_CHI.tadata_juli(tadata.transform.position, tadata.zong_fanwei / 2);
        for (int i = 0; i < fujin_ta.Count; i++)
            if (fujin_ta[i].tag == "Ta")
            {
                TaData ta = fujin_ta[i];
                if (ta.jichu_sudu2 * xishu >= ta.Guanghuan_sudu)
                {
                    ta.Guanghuan_sudu = ta.jichu_sudu2 * xishu;
                    ta.Guanghuan_sudu_time = 10 * UI_BIANSU.SU;
                }
            }

    }
    /// <summary>
    /// Same rule, on jichu_fanwei2; each tower that takes the new value also calls leida.Chu.
    /// </summary>
    void jineng_xiaoguo_56(float xishu)
    {
        xishu += (TD_static.GH_GJ("范围光环效率") + TD_static.GH_GJ("全能光环效率")) * 0.01f;
        if (game_xkj.gh_fanwei)
        {
            xishu += game_xkj.gh_fanwei_x;
        }
        if (game_xkj.gh_suoyou)
        {
            xishu += game_xkj.gh_suoyou_x;
        }
        List<TaData> fujin_ta = CHI.Get_CHI.tadata_juli(tadata.transform.position, tadata.zong_fanwei / 2);
        for (int i = 0; i < fujin_ta.Count; i++)
            if (fujin_ta[i].tag == "Ta")
            {
                TaData ta = fujin_ta[i];
                if (ta.jichu_fanwei2 * xishu >= ta.Guanghuan_fanwei)
                {
                    ta.Guanghuan_fanwei = (int)(ta.jichu_fanwei2 * xishu);
                    ta.Guanghuan_fanwei_time = 10 * UI_BIANSU.SU;
                    ta.leida.Chu();
                }
            }

    }

    /// <summary>
    /// Same rule, on jichu_jineng2 into Guanghuan_jineng.
    /// </summary>
    void jineng_xiaoguo_57(float xishu)
    {
        xishu += (TD_static.GH_GJ("智慧光环效率") + TD_static.GH_GJ("全能光环效率")) * 0.01f;
        if (game_xkj.gh_zhihui)
        {
            xishu += game_xkj.gh_zhihui_x;
        }
        if (game_xkj.gh_suoyou)
        {
            xishu += game_xkj.gh_suoyou_x;
        }
        List<TaData> fujin_ta = CHI.Get_CHI.tadata_juli(tadata.transform.position, tadata.zong_fanwei / 2);
        for (int i = 0; i < fujin_ta.Count; i++)
            if (fujin_ta[i].tag == "Ta")
            {
                TaData ta = fujin_ta[i];
                if (ta.jichu_jineng2 * xishu >= ta.Guanghuan_jineng)
                {
                    ta.Guanghuan_jineng = (int)(ta.jichu_jineng2 * xishu);
                    ta.Guanghuan_jineng_time = 10 * UI_BIANSU.SU;
                }
            }

    }
    /// <summary>
    /// Here the GH_GJ sum is scaled by 0.005, not 0.01, and the base is each tower's
    /// DNACANG_HUANDAN_sudu.
    /// </summary>
    void jineng_xiaoguo_chongneng(float xishu)
    {
        xishu += (TD_static.GH_GJ("充能光环效率") + TD_static.GH_GJ("全能光环效率"))*0.005f;
        if (game_xkj.gh_chongneng)
        {
            xishu += game_xkj.gh_chongneng_x;
        }
        if (game_xkj.gh_suoyou)
        {
            xishu += game_xkj.gh_suoyou_x;
        }
        List<TaData> fujin_ta = CHI.Get_CHI.tadata_juli(tadata.transform.position, tadata.zong_fanwei / 2);
        for (int i = 0; i < fujin_ta.Count; i++)
            if (fujin_ta[i].tag == "Ta")
            {
                TaData ta = fujin_ta[i];
                if (ta.DNACANG_HUANDAN_sudu * xishu >= ta.Guanghuan_chongneng)
                {
                    ta.Guanghuan_chongneng = ta.DNACANG_HUANDAN_sudu * xishu;
                    ta.Guanghuan_chongneng_time = 10 * UI_BIANSU.SU;
                }
            }
    }
    /// <summary>
    /// The GH_GJ sum is added unscaled, as xishu is an int. The value is stored only when this
    /// instance first claims ZS_HJ; later calls by the same owner leave jineng_int unchanged.
    /// </summary>
    void jineng_xiaoguo_jianfang(int xishu)
    {//腐蚀
        xishu += TD_static.GH_GJ("全能战术强化") + TD_static.GH_GJ("腐蚀强化"); 
        if (game_xkj.zs_fushi)
        {
            xishu += game_xkj.zs_fushi_x;
        }
        if (game_xkj.zs_suoyou)
        {
            xishu += game_xkj.zs_fushi_x;
        }
        if (tadata.ZS_HJ != this)
        {
            tadata.ZS_HJ = this;

            jineng_int = new int[] { xishu };
        }
    }
    /// <summary>
    /// Same rule as jineng_xiaoguo_jianfang, for the ZS_MK slot.
    /// </summary>
    void jineng_xiaoguo_jianmo(int xishu)
    {//辐射
        xishu += TD_static.GH_GJ("全能战术强化") + TD_static.GH_GJ("辐射强化");
        if (game_xkj.zs_fushe)
        {
            xishu += game_xkj.zs_fushe_x;
        }
        if (game_xkj.zs_suoyou)
        {
            xishu += game_xkj.zs_fushe_x;
        }
        if (tadata.ZS_MK != this)
        {
            tadata.ZS_MK = this;

            jineng_int = new int[] { xishu };
        }

    }
    /// <summary>
    /// GH_GJ sum scaled by 0.005; stored only when ZS_RD is first claimed by this instance.
    /// </summary>
    void jineng_xiaoguo_ruodian(float xishu)
    {//弱点
        xishu += (TD_static.GH_GJ("弱点强化") + TD_static.GH_GJ("全能战术强化"))*0.005f;
        if (game_xkj.zs_ruodian)
        {
            xishu += game_xkj.zs_ruodian_x;
        }
        if (game_xkj.zs_suoyou)
        {
            xishu += game_xkj.zs_ruodian_x;
        }
        if (tadata.ZS_RD != this)
        {
            tadata.ZS_RD = this;

            jineng_float = new float[] { xishu };
        }
    
    }
    /// <summary>
    /// Same rule as jineng_xiaoguo_ruodian, for ZS_XR.
    /// </summary>
    void jineng_xiaoguo_xuruo(float xishu)
    {//虚弱
        xishu += (TD_static.GH_GJ("虚弱强化") + TD_static.GH_GJ("全能战术强化"))*0.005f;
        if (game_xkj.zs_xuruo)
        {
            xishu += game_xkj.zs_xuruo_x;
        }
        if (game_xkj.zs_suoyou)
        {
            xishu += game_xkj.zs_xuruo_x;
        }
        if (tadata.ZS_XR != this)
        {
            tadata.ZS_XR = this;

            jineng_float = new float[] { xishu };
        }

    }

    /// <summary>
    /// GH_GJ sum scaled by 0.01; stored only when ZS_XF is first claimed by this instance.
    /// </summary>
    void jineng_xiaoguo_xingfen(float xishu)
    {
        xishu += (TD_static.GH_GJ("兴奋强化") + TD_static.GH_GJ("全能战术强化"))*0.01f;
        if (game_xkj.zs_xingfen)
        {
            xishu += game_xkj.zs_xingfen_x;
        }
        if (game_xkj.zs_suoyou)
        {
            xishu += game_xkj.zs_xingfen_x;
        }
        if (tadata.ZS_XF != this)
        {
            tadata.ZS_XF = this;

            jineng_float = new float[] { xishu };
        }
    }

    /// <summary>
    /// Adds xishu onto jingyan_jiacheng, stacking on every call.
    /// </summary>
    void jineng_xiaoguo_wuxing(float xishu)
    {
        tadata.jingyan_jiacheng += xishu;    
    }

    void jineng_xiaoguo_sougua(int xishu,float sougua_xs)
    {
        if (tadata.sougua != this)
        {
            tadata.sougua = this;
            jineng_int = new int[1];
            jineng_float = new float[1];
        }
        // Only values above 1 gain zong_jineng / 3500: 1.2 with 700 gives 1.4.
        if (sougua_xs > 1)
        {
            sougua_xs += tadata.zong_jineng / 3500f;
        }
        // The pair is stored only when the result beats tadata.texiao_sougua_xs, so a weaker call
        // keeps the current values.
        if (sougua_xs > tadata.texiao_sougua_xs)
        {
            jineng_int[0] = xishu;
            jineng_float[0] = sougua_xs;
        }
    }

    /// <summary>
    /// The object is created once; jilv adds up over calls, while fanwei, gd_sh and xishu_sh each
    /// keep the largest value passed.
    /// </summary>
    void jineng_xiaoguo_longjuanfeng( int jilv,float fanwei,int gd_sh,float xishu_sh)
    {
        if (tadata.texiao_longjuanfeng == null)
        {
            tadata.texiao_longjuanfeng = new longjuanfeng();
        }
        tadata.texiao_longjuanfeng.jilv += jilv;
        if (fanwei > tadata.texiao_longjuanfeng.fanwei)
        {
            tadata.texiao_longjuanfeng.fanwei = fanwei;
        }
        if (gd_sh > tadata.texiao_longjuanfeng.gd_sh)
        {
            tadata.texiao_longjuanfeng.gd_sh = gd_sh;
        }
        if (xishu_sh > tadata.texiao_longjuanfeng.xishu_sh)
        {
            tadata.texiao_longjuanfeng.xishu_sh = xishu_sh;
        }
    }

    void jineng_xiaoguo_lianshe(int xishu)
    {
        if (tadata.lianshe != this)
        {
            tadata.lianshe = this;
            jineng_int = new int[1];
        }
        // Keeps the largest value; a zero or negative xishu never replaces the starting 0.
        if (xishu > jineng_int[0])
        {
            jineng_int[0] = xishu;
        }

    }
    void jineng_xiaoguo_ranshao(int xishu)
    {
        if (tadata.ranshao != this)
        {
            tadata.ranshao = this;
            jineng_int = new int[1];
        }
        // Same keep-the-largest rule as jineng_xiaoguo_lianshe.
        if (xishu > jineng_int[0])
        {
            jineng_int[0] = xishu;
        }
    }

    /// <summary>
    /// Sets the bounce effect on both fields and adds xishu to texiao_tanshe.
    /// </summary>
    void jineng_xiaoguo_tanshe(int xishu)
    {
        tadata.xiaoguo_no = zidan_xiaoguo.弹跳攻击;
        tadata.B_xiaoguo_no = zidan_xiaoguo.弹跳攻击;
        tadata.texiao_tanshe += xishu;
    }

    void jineng_xiaoguo_hailiang(int chufa, int shuliang)
    {
        if (tadata.hailiang != this)
        {
            tadata.hailiang = this;
            jineng_int = new int[2];        
        }
        // chufa and shuliang each keep their own maximum, independently.
        if (chufa > jineng_int[0])
        {
            jineng_int[0] = chufa;
        }
        if (shuliang > jineng_int[1])
        {
            jineng_int[1] = shuliang;
        }
    }

    void jineng_xiaoguo_guafeng(float xishu, int chufalv)
    {
        if (tadata.guafeng != this)
        {
            tadata.guafeng = this;
            jineng_float = new float[1];
            jineng_int = new int[1];
        }
        // Keep-the-largest rule, applied separately to xishu and chufalv.
        if (xishu > jineng_float[0])
        {
            jineng_float[0] = xishu;
        }
        if (chufalv > jineng_int[0])
        {
            jineng_int[0] = chufalv;
        }
    }

    void jineng_xiaoguo_dadi(int xuanyun,float xishu)
    {
        // Null-guarded, so the first instance keeps the slot; every call adds xishu to texiao_dadi
        // and xuanyun through jineng_xiaoguo_xuanyun.
        if (tadata.dadi == null)
        {
            tadata.dadi = this;
            jineng_float = new float[1];
        }
        tadata.texiao_dadi += xishu;
        jineng_xiaoguo_xuanyun(xuanyun);
    }

    /// <summary>
    /// Sets 大地之石 on both effect fields and adds xishu extra targets.
    /// </summary>
    void jineng_xiaoguo_sueishi(int xishu)
    {
        tadata.xiaoguo_no = zidan_xiaoguo.大地之石;
        tadata.B_xiaoguo_no = zidan_xiaoguo.大地之石;
        jineng_xiaoguo_duochongjian(xishu);
    }

    /// <summary>
    /// Stores xishu in jineng_int[0] under the fennu slot.
    /// </summary>
    void jineng_xiaoguo_fennu(int xishu)
    {
        if (tadata.fennu != this)
        {
            tadata.fennu = this;
            jineng_int = new int[1];
        }
        jineng_int[0] = xishu;
    }

    /// <summary>
    /// Chance and armour taken add up on tadata. The first instance to register keeps the slot.
    /// </summary>
    void jineng_xiaoguo_sueijia(int jl,int xishu)
    {
        if (tadata.sueijia == null)
        {
            tadata.sueijia =this;
            // The two-int array is allocated but the values go to the tadata fields below.
            jineng_int = new int[2];
        }
        tadata.texiao_sueijia_jl += jl;
        tadata.texiao_sueijia_xishu += xishu;
    }

    /// <summary>
    /// Adds onto JIACHENG_MAXDENGJI, stacking on every call.
    /// </summary>
    void jineng_xiaoguo_tupo(int xishu)
    {
        tadata.JIACHENG_MAXDENGJI += xishu;
    }
}
