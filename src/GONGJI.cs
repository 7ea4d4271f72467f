/*
 * Creates projectiles from a tower toward one or more monsters and applies the tower's hit
 * behaviour to a monster. sheji and sheji_kouzidan fan one shot out over the tower's leida list
 * through sheji_1, which creates the projectile with CHI.Get_CHI.Instantiate_ZIDAN and hands it
 * the target's GuaiData, the TaData and a zidan_xiaoguo value. xiaoguo takes that value together
 * with a projectile, tower and monster and dispatches to one of the xiaoguo_N routines. Those
 * routines compute amounts from TaData stats, pass them to GuaiData's shoushang and run
 * jiance_jineng for the struck monster or for monsters found by an overlap sphere. jiance_jineng
 * then applies each tower effect whose TaData field is set, in a fixed order, reading and writing
 * shared state on TaData, GuaiData and the GameData singleton such as money, DANCANG and
 * Shang_buff.
 */
using UnityEngine;

public class GONGJI : MonoBehaviour
{
    /// <summary>
    /// Projectile prefabs indexed by the integer value of zidan_leixing, so the array order must
    /// match the enum order; a value past the array length throws in sheji_1.
    /// </summary>
    public GameObject[] GameObject_zidan;

    //设计一个子弹造成一个伤害的方法，传子弹类型  传子弹效果
    public void sheji(int gongjimubiaoshu , zidan_leixing zidan , zidan_xiaoguo zidan_xiaoguo, TaData tadata, Collider now_mubiao)
    {
        // The explicit now_mubiao always gets the first shot; the loop then starts at index 1 of
        // leida, so index 0 of that list is never used here. Total shots are at most
        // gongjimubiaoshu: with gongjimubiaoshu 3 and five entries, the shots go to now_mubiao,
        // leida[1] and leida[2]; with a one-entry list only now_mubiao is shot.
        sheji_1(zidan, zidan_xiaoguo, tadata, now_mubiao);

        for (int a = 1; a < tadata.leida.leida.Count && a < gongjimubiaoshu; a++)
        {
            sheji_1(zidan, zidan_xiaoguo, tadata,  tadata.leida.leida[a]);
        }
    }

    
    /// <summary>
    /// Same fan-out as sheji, but DANCANG is lowered once per extra target only, not for the first
    /// shot: with gongjimubiaoshu 3 and enough targets DANCANG drops by 2.
    /// </summary>
    public void sheji_kouzidan(int gongjimubiaoshu , zidan_leixing zidan , zidan_xiaoguo zidan_xiaoguo, TaData tadata, Collider now_mubiao)
    {
        sheji_1(zidan, zidan_xiaoguo, tadata, now_mubiao);

        for (int a = 1; a < tadata.leida.leida.Count && a < gongjimubiaoshu; a++)
        {
            sheji_1(zidan, zidan_xiaoguo, tadata, tadata.leida.leida[a]);
            tadata.DANCANG--;
        }
    }

    //给设计和雷达池用的方法
    void sheji_1(zidan_leixing zidan, zidan_xiaoguo zidan_xiaoguo, TaData tadata, Collider now_mubiao)
    {
        // Uses UnityEngine.Object's bool conversion, so a null or destroyed collider makes the
        // shot return without creating anything.
        if (now_mubiao == false)
        {
            return;
        }

        // The prefab is chosen by casting the bullet type to int, spawned at the tower's paokou
        // position and rotation, and then given the target's GuaiData looked up through CHI from
        // the collider's GameObject.
        CHI.Get_CHI.Instantiate_ZIDAN(GameObject_zidan[((int)zidan)] , tadata.paokou.position , tadata.paokou.rotation).zd(CHI.Get_CHI.GetChi_Guaidata(now_mubiao.gameObject), tadata, zidan_xiaoguo);
        

    }

    /// <summary>
    /// Applies each tower effect whose field on tadata is set, in the order written; later blocks
    /// see changes made by earlier ones, such as Shang_buff raised by the texiao_shang block before
    /// the damage in that same block is scaled. Chance-gated blocks run only when TD_static.Is_JiLv
    /// returns true for the given rate.
    /// </summary>
    public void jiance_jineng(TaData tadata, GuaiData guaidata , ZIDAN zidan)
    {
        if (tadata.ta_fl == TA_FL.枪&&GameData.gamedata.IS_Texiao) GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[37], zidan.transform.position, zidan.transform.rotation);

        //塔统计类
        if (tadata.tongji_xishu > 0 && guaidata.Hujia < 0)
        {
            // Only monsters with negative Hujia are affected, and the amount grows with how far
            // below zero it is: zong_Gongji 200, tongji_xishu 5, Hujia -10 gives 200*5*10/100 =
            // 100. The long casts keep the product in 64 bits.
            long tongji_gj = ((long)tadata.zong_Gongji * (long)tadata.tongji_xishu * (guaidata.Hujia * -1)) / 100;
            guaidata.shoushang(tongji_gj, tadata);
        }

        //塔造成毒类伤害
        if (tadata.TeXiao_Du != null && tadata.zong_texiao_du.du_time > 0)
        {
            // The poison amount stacks across hits while the time is reset to the tower's value
            // rather than added: du_sh 30 then another hit of 30 gives 60, with du_time back to
            // the tower's du_time.
            guaidata.Du.tadata = tadata.zong_texiao_du.tadata;
            guaidata.Du.du_sh += tadata.zong_texiao_du.du_sh;
            guaidata.Du.du_time = tadata.zong_texiao_du.du_time;
            guaidata.yanse();
        }

        //塔造成减速类伤害
        if (tadata.TeXiao_Bing != null && tadata.zong_texiao_bing.bing_time > 0)
        {
            //传递冰冻参数 
            if (guaidata.Bing.bing_sh < tadata.zong_texiao_bing.bing_sh)
            {
                // Slow strength and slow time are each raised independently to the larger of
                // current and tower value, so a weaker tower never shortens or weakens an existing
                // slow.
                guaidata.Bing.bing_sh = tadata.zong_texiao_bing.bing_sh;
            }
            if (guaidata.Bing.bing_time < tadata.zong_texiao_bing.bing_time)
            {
                guaidata.Bing.bing_time = tadata.zong_texiao_bing.bing_time;
            }
            guaidata.LIJI_jiansu();
            guaidata.yanse();
            //计算魔法伤害
            long mofash = (long)(tadata.zong_texiao_bing.sh_xishu * 100) * tadata.zong_jineng / 100;
            //计算商店buffer伤害
            if (guaidata.Shang_buff > 0)
            {
                // Shang_buff acts as a percentage bonus: 450 with Shang_buff 20 becomes
                // 450*120/100 = 540. The same scaling is reused in the following damage blocks.
                mofash = mofash * (100 + guaidata.Shang_buff) / 100;
            }

            guaidata.mofashanghai(mofash, tadata);
        }

        //塔造成火伤害
        if (tadata.Texiao_huo > 0)
        {
            // Skill-scaled part plus the flat Texiao_huo_gd: Texiao_huo 0.5 and zong_jineng 200
            // give 100, then Texiao_huo_gd is added before the Shang_buff bonus.
            long huosh = (long)((tadata.Texiao_huo * 100 * tadata.zong_jineng) / 100) + tadata.Texiao_huo_gd;
            //计算商店buffer伤害
            if (guaidata.Shang_buff > 0)
            {
                huosh = huosh * (100 + guaidata.Shang_buff) / 100;
            }
            guaidata.mofashanghai(huosh, tadata);
        }

        //塔造成转圈伤害
        if (tadata.Texiao_zhuanquan > 0 && TD_static.Is_JiLv(tadata.Texiao_zhuanquan))
        {
            // A trigger plays the tower animation, calls cd2 with 4.5 and takes 5 from DANCANG,
            // then spawns the effect object initialised with this tower.
            tadata.paita_donghua.Play("技能1");
            tadata.cd2(4.5f);
            tadata.DANCANG -= 5;

            GameObject zhuanquan = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[11], tadata.paotai.position, tadata.paotai.rotation);
            zhuanquan.GetComponent<texiao_jineng>().NEW(tadata);
            // Parenting to the tower makes the spawned effect follow the tower's transform.
            zhuanquan.transform.parent = tadata.transform; //暂时  为了让更换
        }

        //塔造成蓄力打击
        if (tadata.Texiao_duenji > 0 && TD_static.Is_JiLv(tadata.Texiao_duenji))
        {
            // The stun time is overwritten with 2, not added, so repeated triggers keep it at 2
            // rather than stacking.
            guaidata.guaigo.xuanyun_time = 2;
            guaidata.yanse();
        }

        //塔造成掠夺额外金币
        if (tadata.texiao_sougua > 0 && TD_static.Is_JiLv(tadata.texiao_sougua) && guaidata.money > 0)
        {
            // The take is the monster's money times the coefficient, truncated: money 10 and
            // texiao_sougua_xs 1.5 give 15, plus huoqu_x when the game_xkj huoqu bonus is on and
            // the coefficient exceeds 1.
            int huoqu_money = (int)(guaidata.money * tadata.texiao_sougua_xs);
            if (tadata.texiao_sougua_xs > 1)
            {
                guaidata.money += 1;
                if (GameData.gamedata.game_xkj.huoqu)
                {
                    huoqu_money += GameData.gamedata.game_xkj.huoqu_x;
                }
            }

            // The floating yellow text is skipped when FPS.fps_open() is true; the money is still
            // credited.
            if (!FPS.fps_open())
            {
                Quaternion texiao_ding = new Quaternion();
                texiao_ding.eulerAngles = new Vector3(65, 0, 0);

                GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[21], tadata.transform.position, texiao_ding).GetComponent<up_3dtext>().NEW(huoqu_money + "", Color.yellow);
            }
            GameData.gamedata.money += huoqu_money;
            // Zeroing the monster's money makes the money > 0 guard fail on later hits, so each
            // monster can be looted at most once.
            guaidata.money = 0;

            GameData.gamedata.ui_top.ui_new();
        }

        //塔造成装甲破坏额外伤害
        if (tadata.texiao_guafeng_xishu > 0 )
        {
            // Same whole-percentage formula as the slow damage; after the first hit a second roll
            // on texiao_guafeng_chufalv can apply the identical amount again, doubling it.
            long texiaojine = (long)(tadata.texiao_guafeng_xishu * 100) * tadata.zong_jineng / 100;


            //计算商店buffer伤害
            if (guaidata.Shang_buff > 0)
            {
                texiaojine = texiaojine * (100 + guaidata.Shang_buff) / 100;
            }
            guaidata.mofashanghai(texiaojine, tadata);

            //计算暴击产生的双倍伤害
            if (TD_static.Is_JiLv(tadata.texiao_guafeng_chufalv))
            { guaidata.mofashanghai(texiaojine, tadata); }
        }

        //塔造成对地额外伤害
        if (tadata.texiao_dadi > 0)
        {
            // Same formula and Shang_buff bonus as above, without the second roll.
            long texiaojine = (long)(tadata.texiao_dadi * 100) * tadata.zong_jineng / 100;

            //计算商店buffer伤害
            if (guaidata.Shang_buff > 0)
            {
                texiaojine = texiaojine * (100 + guaidata.Shang_buff) / 100;
            }
            guaidata.mofashanghai(texiaojine, tadata);
        }

        //塔造成削减护甲
        if (tadata.texiao_sueijia_jl > 0 && TD_static.Is_JiLv(tadata.texiao_sueijia_jl))
        {
            // Each successful roll lowers hujia_ by the coefficient, so reductions stack over hits
            // with no floor here.
            guaidata.hujia_ -= tadata.texiao_sueijia_xishu;
        }

        //塔造成制死效果
        if (tadata.texiao_zhisi_L > 0 && TD_static.Is_JiLv(tadata.texiao_zhisi_L))
        {
            // Amount is texiao_zhisi_S as a whole percentage of zong_Gongji: S 2.5 and zong_Gongji
            // 400 give 250*400/100 = 1000, passed to zhenshi_shanghai before the effect and sound
            // play.
            guaidata.zhenshi_shanghai((long)(tadata.texiao_zhisi_S * 100) * tadata.zong_Gongji / 100, tadata);
            GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[40], guaidata.transform.position, guaidata.transform.rotation);
            GameData.gamedata.gamesource.playsource(20, 0.5f, 2);
        }

        //塔造成近身伤害
        if (tadata.texiao_shang_L > 0)
        {
            // Shang_buff grows by texiao_shang_BUFF only while below 50000, so it can end up at
            // most one increment past that cap.
            if (guaidata.Shang_buff < 50000)
            {
                guaidata.Shang_buff += tadata.texiao_shang_BUFF;
            }
            

            //计算伤害
            long shang = (tadata.zong_Gongji * (long)(tadata.texiao_shang_G * 100) + tadata.zong_jineng * (long)(tadata.texiao_shang_Z * 100)) / 100;

            //计算商店buffer伤害
            if (guaidata.Shang_buff > 0)
            {
                shang = shang * (100 + guaidata.Shang_buff) / 100;
            }


            guaidata.shoushang(shang, tadata);
        }

        //塔技能更改传递金钱消耗
        if (tadata.texiao_huihuo != null)
        {
            // Only for the 乾坤1, 乾坤2 and 乾坤3 skills while texiao_huihuo_IS is true, each hit
            // deducts texiao_huihuo_tb from GameData money.
            if (tadata.texiao_huihuo.get_jineng == jineng.乾坤1 || tadata.texiao_huihuo.get_jineng == jineng.乾坤2 || tadata.texiao_huihuo.get_jineng == jineng.乾坤3)
            {
                if (tadata.texiao_huihuo_IS)
                {
                    if (GameData.gamedata.money <= (tadata.texiao_huihuo_tb))
                    {
                        // When money is at or below the cost, the flag is cleared and the skill's
                        // xiaoguo is called with 更换技能启动; the deduction below still runs on that
                        // same hit.
                        tadata.texiao_huihuo_IS = false;
                        tadata.texiao_huihuo.xiaoguo(tadata, JN_SY.更换技能启动);
                    }

                    GameData.gamedata.money -= (tadata.texiao_huihuo_tb);
                    GameData.gamedata.ui_top.ui_new_money();
                }
            }
        }

        //塔造成冻结分段伤害


        if (tadata.texiao_dongjie_xs > 0&&guaidata.dongjie_)
        {
            // Only monsters with dongjie_ set take this. The extra hit is Shang_buff percent of
            // the amount, not 100 plus it: amount 400 and Shang_buff 25 add 100. The stun is then
            // set to 2.
            long shang = (tadata.zong_jineng) * (long)(tadata.texiao_dongjie_xs * 100) / 100;

            guaidata.zhenshi_shanghai(shang, tadata);

            if (guaidata.Shang_buff > 0)
            { guaidata.mofashanghai((shang * guaidata.Shang_buff / 100), tadata); }
            guaidata.guaigo.xuanyun_time = 2f;

            if (!FPS.fps_open() && GameData.gamedata.IS_Texiao)
            {
                GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[45], guaidata.transform.position, new Quaternion());
            }
        }

        //塔造成分裂
        if (tadata.texiao_silie_xs > 0)
        {
            // Same true damage and Shang_buff extra as the freeze block, but with no stun or
            // visual.
            long shang = (tadata.zong_jineng) * (long)(tadata.texiao_silie_xs * 100) / 100;

            guaidata.zhenshi_shanghai(shang, tadata);

            if (guaidata.Shang_buff > 0)
            { guaidata.mofashanghai((shang * guaidata.Shang_buff / 100), tadata); }
        }

        //火元素  召唤火人
        if (tadata.huoyuansu != null && TD_static.Is_JiLv(tadata.huoyuansu_L))
        {
            // The visual is spawned only when the monster has no huo_yuansu yet, while the
            // yuansu_zhaohuan is replaced on every trigger, so repeats refresh its parameters
            // without a second visual. huoyuansu_sh times zong_jineng is truncated to int.
            if (guaidata.huo_yuansu == null) GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[47], guaidata.transform.position, new Quaternion()).GetComponent<texiao>().NEW(guaidata.gameObject);
            guaidata.huo_yuansu = new yuansu_zhaohuan(tadata, ShuXing.火, tadata.huoyuansu_gs, tadata.huoyuansu_fw
                , tadata.huoyuansu_gj_xs, tadata.huoyuansu_time, (int)(tadata.huoyuansu_sh * tadata.zong_jineng));
          
        }

        //风元素 刮风
        if (tadata.fengyuansu != null && TD_static.Is_JiLv(tadata.fengyuansu_L))
        {
            // Creates a new object from Ta[189] with GameObject.Instantiate, 5 units above the
            // monster, and configures it from this tower's fengyuansu values through
            // yuansu_shezhi.
            GameObject guafeng = GameObject.Instantiate(GameData.gamedata.Ta[189], guaidata.transform.position + new Vector3(0, 5, 0), new Quaternion());
            guafeng.GetComponent<TaData>().yuansu_shezhi(tadata, ShuXing.风, tadata.fengyuansu_gs, tadata.fengyuansu_fw
                , tadata.fengyuansu_gj_xs, tadata.fengyuansu_time);

        }

        //曳枳   伏尸
        if (tadata.yetifushi != null && tadata.yetifushi_T > 0)
        {
            // Both values are overwritten by the latest tower, not stacked.
            guaidata.fushi_time = tadata.yetifushi_T;
            guaidata.fushi_x = tadata.yetifushi_X;
        }
      
        //雷系 电伤害
        if (tadata.dianji != null)
        {
            // The attack multiplier starts at 4 and is scaled by 1 + dian_jineng_x when that
            // game_xkj bonus is on. Each dianji_DL point adds 20 percent: zong_Gongji 100,
            // zong_jineng 50 and dianji_DL 3 with no bonus give (400 + 50)*16/10 = 720.
            float beishu = 4f;
            if (GameData.gamedata.game_xkj.dian_jineng)
            {
                beishu *= 1 + GameData.gamedata.game_xkj.dian_jineng_x;
            }
            int shanghai = ((int)(tadata.zong_Gongji * beishu) + tadata.zong_jineng) * (10 + tadata.dianji_DL * 2) / 10;

            guaidata.mofashanghai(shanghai, tadata);
            //电  冰冻 中可以造成额外伤害
            if (tadata.chudian != null)
            {
                // The flat chudian_sh extra applies only while the monster has slow time left or a
                // positive dongjie.
                if (guaidata.Bing.bing_time > 0 || guaidata.dongjie > 0)
                {
                    guaidata.mofashanghai(tadata.chudian_sh, tadata);
                }
            }

            //电产生充电
            if (tadata.dianciti != null)
            {
                // Integer halving means dianji_DL 0 or 1 adds nothing here, and dianji_DL 3 adds
                // 1.
                int bufferx = tadata.dianji_DL / 2;

                guaidata.dianciti_buff += bufferx;
                // The stored amount is (attack + skill) times dianciti_x, truncated to long, times
                // the buffer step; the monster also records this tower in dianciti.
                guaidata.dianchiti_SH += (long)((tadata.zong_Gongji + tadata.zong_jineng) * tadata.dianciti_x) * bufferx;
                guaidata.dianciti = tadata;
            }

        }

        //弓系的效果
        if (tadata.xingbiao != null && tadata.ta_fl == TA_FL.弓)
        {
            // Only 弓 towers with xingbiao set reach here. fenzhi 1 spends marks left on the
            // monster and fenzhi 2 builds them.
            if (tadata.fenzhi == 1)
            {
                //星标可以提前释放一个除核心外的技能
                if (guaidata.xingbiao > 0 && tadata.DANCANG != 0)
                {
                    // A mark is spent only when DANCANG is not zero; it sets get_cd to 0.1.
                    tadata.get_cd = 0.1f;
                    guaidata.xingbiao--;
                }

                //星印加叠加子弹数量
                if (guaidata.xingyin > 0)
                {
                    guaidata.xingyin--;
                    // Each xingyin spent adds one to DANCANG, clamped to zong_maxdengji.
                    tadata.DANCANG ++;
                    if(tadata.DANCANG > tadata.zong_maxdengji)
                    {
                        tadata.DANCANG = tadata.zong_maxdengji;
                    }
                    
                }
            }

            if(tadata.fenzhi == 2)
            {
                // Marks count up to 5, and the next hit resets them to 0 and adds one xingyin, so
                // starting from 0 the sixth hit converts: 1, 2, 3, 4, 5, then 0 with xingyin + 1.
                if(guaidata.xingbiao < 5)
                {
                    guaidata.xingbiao++;
                }
                else
                {
                    guaidata.xingbiao = 0;
                    guaidata.xingyin++;
                }
            }
            

        }

        //当怪物的血量低于该值的一定倍数时技能会立即杀死怪物
        if (tadata.zhansha != null)
        {
            // The float cast avoids integer division. The threshold is twice zhansha_xishu: Hp_now
            // 150 of Hp_max 1000 is 0.15, below 0.2 for zhansha_xishu 0.1, so siwang is called.
            if (((float)guaidata.Hp_now / guaidata.Hp_max) <= tadata.zhansha_xishu * 2)
            {
                guaidata.siwang(tadata);

                if (!FPS.fps_open() && GameData.gamedata.IS_Texiao)
                {
                    GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[62], guaidata.transform.position, new Quaternion());
                }
            }
        }

        //幸运技能  概率对怪物造成无视伤害， 秒杀怪物
        if (tadata.xingyun != null && guaidata.xingyun == false)
        {
            if (TD_static.Is_JiLv(tadata.xingyun_L))
            {
                // Hp_max times xingyun_X, truncated to long and passed to zhenshi_shanghai; the
                // effect appears at the tower, not at the monster.
                long texiaojine = (long)(guaidata.Hp_max * tadata.xingyun_X);
                guaidata.zhenshi_shanghai(texiaojine, tadata);
                guaidata.xingyun = true;

                if (!FPS.fps_open() && GameData.gamedata.IS_Texiao) GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[60], tadata.transform.position, new Quaternion());
            }
        }

    }

    public void xiaoguo(zidan_xiaoguo zidan_xiaoguo, TaData tadata, GuaiData guaidata , ZIDAN zidan)
    {

        // Blast radius for the spray cases only; the other cases ignore it.
        int jianshefanwei = 0;

        // There is no default branch, so a value not listed here does nothing at all.
        switch (zidan_xiaoguo)
        {
            case zidan_xiaoguo.普攻:

                xiaoguo_0(tadata, guaidata , zidan);
                break;

            case zidan_xiaoguo.暴击:

                xiaoguo_1(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.穿透:

                xiaoguo_2( tadata,  guaidata,  zidan);
                break;

            case zidan_xiaoguo.暴击穿透:

                xiaoguo_3(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.弹跳攻击:

                xiaoguo_4(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.击退:

                xiaoguo_5(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.爆炸:

                xiaoguo_6(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.暴击爆炸:

                xiaoguo_7(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.燃烧瓶:

                xiaoguo_8(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.冷冻瓶:

                xiaoguo_9(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.溅射:

                xiaoguo_10(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.溅射暴击:

                xiaoguo_10_b(tadata, guaidata, zidan);
                break;

            case zidan_xiaoguo.大喷射:
                // Large spray radius 10 and small radius 5, each raised by penshe_x when the
                // game_xkj penshe bonus is on.
                jianshefanwei = 10;
                if (GameData.gamedata.game_xkj.penshe)
                {
                    jianshefanwei += GameData.gamedata.game_xkj.penshe_x;
                }
                xiaoguo_11(tadata, guaidata, zidan, jianshefanwei);
                break;

            case zidan_xiaoguo.小喷射:
                jianshefanwei = 5;
                if (GameData.gamedata.game_xkj.penshe)
                {
                    jianshefanwei += GameData.gamedata.game_xkj.penshe_x;
                }
                xiaoguo_11(tadata, guaidata, zidan, jianshefanwei);
                break;

            case zidan_xiaoguo.大地之石:

                xiaoguo_12(tadata, guaidata, zidan);
                break;
        }

    }

    /// <summary>
    /// 效果0
    /// </summary>
    void xiaoguo_0(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Plain hit: base attack to shoushang, then the tower effects, then shan on the
        // projectile.
        guaidata.shoushang(tadata.zong_Gongji, tadata);
        jiance_jineng(tadata, guaidata, zidan);
        zidan.shan();
    }

    /// <summary>
    /// 效果1 暴击巨额伤害
    /// </summary>
    void xiaoguo_1(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {

        // Crit amount is zong_Gongji times zong_baoji_sh, truncated to int.
        guaidata.shoushang((int)(tadata.zong_Gongji * tadata.zong_baoji_sh), tadata);
        jiance_jineng(tadata, guaidata, zidan);
        zidan.shan();
    }

    /// <summary>
    /// 效果2 穿透
    /// </summary>
    void xiaoguo_2(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {

        // Pierce hit: shan is not called; the projectile is moved to the monster's height and stop
        // is set, so it stays in the scene.
        guaidata.shoushang(tadata.zong_Gongji, tadata);
        jiance_jineng(tadata, guaidata, zidan);

        zidan.transform.position = new Vector3(zidan.transform.position.x, guaidata.transform.position.y, zidan.transform.position.z);

        zidan.stop = true;
    }

    /// <summary>
    /// 效果3 暴击穿透
    /// </summary>
    private void xiaoguo_3(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Crit version of the pierce hit, without moving the projectile to the monster's height.
        guaidata.shoushang((int)(tadata.zong_Gongji * tadata.zong_baoji_sh), tadata);
        jiance_jineng(tadata, guaidata, zidan);

        zidan.stop = true;
    }

    /// <summary>
    /// 效果4 弹跳攻击
    /// </summary>
    private void xiaoguo_4(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // On the first hit (gongjicishu 0) the colliders within radius 50 on layer mask 512 are
        // cached in zidan.coll; later bounces reuse that array, so monsters that arrive afterwards
        // are never picked.
        guaidata.shoushang(tadata.zong_Gongji, tadata);
        jiance_jineng(tadata, guaidata, zidan);

        if (zidan.gongjicishu == 0) { zidan.coll = Physics.OverlapSphere(zidan.transform.position, 50, 512); }

        // Bounces continue while the cache holds more than one collider and the count is below
        // texiao_tanshe; otherwise the projectile gets shan.
        if (zidan.coll.Length > 1 && zidan.gongjicishu < tadata.texiao_tanshe)
        {
            int a;
            int b = 0;
            // Random picks are tried at most three times, rejecting entries that are null,
            // inactive or the monster just hit; b counts failures 0, 1, 2 and the loop stops on
            // the third.
            while (true)
            {
                a = UnityEngine.Random.Range(0, zidan.coll.Length);
                if (zidan.coll[a] && zidan.coll[a].gameObject != guaidata.gameObject && zidan.coll[a].gameObject.activeInHierarchy)
                {
                    break;
                }
                else
                {
                    if (b < 2)
                    {
                        b++;
                    }
                    else { break; }
                }
            }

            // A pick that is gone or died since the first hit leaves no monster: the bullet then goes.
            zidan.guaidata = zidan.coll[a] ? CHI.Get_CHI.GetChi_Guaidata(zidan.coll[a].gameObject) : null;

            // look_guai is called only when a GuaiData was found for the pick.
            if (zidan.guaidata != null) zidan.look_guai();

            zidan.gongjicishu++;
        }
        else
        {
            zidan.shan();
        }
    }

    /// <summary>
    /// 效果5 击退
    /// </summary>
    private void xiaoguo_5(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Fixed knockback: force 1000 from the projectile's position, radius 500, upward modifier
        // 300. The monster must carry a Rigidbody; GetComponent returns null otherwise and
        // AddExplosionForce throws.
        float explosionRadius = 500f;//爆炸半径  

        float z = 1000;//传进来的推动力

        Vector3 pointer = zidan.transform.position;//爆炸点位置  

        Rigidbody a = guaidata.GetComponent<Rigidbody>();

        a.AddExplosionForce(z, pointer, explosionRadius, 300);

        guaidata.shoushang(tadata.zong_Gongji, tadata);
        jiance_jineng(tadata, guaidata, zidan);

        zidan.shan();
    }

    /// <summary>
    /// 效果6 爆炸
    /// </summary>
    private void xiaoguo_6(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Radius 15, raised by baozha_x when the game_xkj baozha bonus is on; the sphere is
        // centred on the monster hit.
        int baozhafanwei = 15;
        if (GameData.gamedata.game_xkj.baozha)
        {
            baozhafanwei += GameData.gamedata.game_xkj.baozha_x;
        }
        Collider[] targetArr = Physics.OverlapSphere(guaidata.transform.position, baozhafanwei, 512);

        for (int a = 0; a < targetArr.Length; a++)
        {
            GuaiData target = CHI.Get_CHI.GetChi_Guaidata(targetArr[a].gameObject);


            // Each living monster in range takes base attack and runs the full jiance_jineng, so
            // on-hit effects fire once per target. The tadata check uses Unity's bool conversion
            // to skip a destroyed tower.
            if (target != null && target.die == false && tadata)
            {
                target.shoushang(tadata.zong_Gongji, tadata);

                jiance_jineng(tadata, target, zidan);
            }
        }

        //播放特效                 
        if (!FPS.fps_open() && GameData.gamedata.IS_Texiao)
        {


            GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[4], guaidata.transform.position, guaidata.transform.rotation);
        }

        zidan.shan();
    }

    /// <summary>
    /// 效果7 暴击爆炸
    /// </summary>
    void xiaoguo_7(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Crit version of the explosion, with the same radius rule; this loop has no tadata check.
        int baozhafanwei = 15;
        if (GameData.gamedata.game_xkj.baozha)
        {
            baozhafanwei += GameData.gamedata.game_xkj.baozha_x;
        }
        Collider[] targetArr = Physics.OverlapSphere(guaidata.transform.position, baozhafanwei, 512);//寻找所有碰撞范围内物体
        for (int a = 0; a < targetArr.Length; a++)
        {
            GuaiData target = CHI.Get_CHI.GetChi_Guaidata(targetArr[a].gameObject);

            if (target != null && target.die == false)
            {
                target.shoushang((int)(tadata.zong_Gongji * tadata.zong_baoji_sh), tadata);

                jiance_jineng(tadata, target, zidan);
            }
        }

        //播放特效                 
        if (!FPS.fps_open() && GameData.gamedata.IS_Texiao)
        {
            GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[5], guaidata.transform.position, guaidata.transform.rotation);
        }

        zidan.shan();
    }

    /// <summary>
    /// 效果8 燃烧瓶
    /// </summary>
    void xiaoguo_8(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Runs the explosion first, then spawns a texiao_jineng area effect at the monster,
        // initialised with the tower.
        xiaoguo_6(tadata, guaidata, zidan); //对范围怪物造成一次炸弹伤害

        Vector3 dizuo = new Vector3(guaidata.transform.position.x, guaidata.transform.position.y, guaidata.transform.position.z);

        GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[6], dizuo, guaidata.transform.rotation).GetComponent<texiao_jineng>().NEW(tadata);

        zidan.shan();
    }

    /// <summary>
    /// 效果9 冷冻瓶
    /// </summary>
    void xiaoguo_9(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Same explosion-then-area pattern as xiaoguo_8, using a different effect prefab.
        xiaoguo_6(tadata, guaidata, zidan); //对范围怪物造成一次炸弹伤害

        Vector3 dizuo = new Vector3(guaidata.transform.position.x, guaidata.transform.position.y, guaidata.transform.position.z);

        GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[7], dizuo, guaidata.transform.rotation).GetComponent<texiao_jineng>().NEW(tadata);

        zidan.shan();
    }

    /// <summary>
    /// 效果10 溅射
    /// </summary>
    void xiaoguo_10(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // Every living monster within radius 10 takes half attack, truncated to int; only the main
        // target also gets its half from the line after the loop and the jiance_jineng effects.
        Collider[] targetArr = Physics.OverlapSphere(guaidata.transform.position, 10, 512);//寻找所有碰撞范围内物体
        for (int a = 0; a < targetArr.Length; a++)
        {
            GuaiData target = CHI.Get_CHI.GetChi_Guaidata(targetArr[a].gameObject);

            if (target != null && target.die == false && tadata)
            {
                target.shoushang((int)(tadata.zong_Gongji * 0.5f), tadata);
            }
        }

        guaidata.shoushang((int)(tadata.zong_Gongji * 0.5f), tadata);
        jiance_jineng(tadata, guaidata, zidan);

        zidan.shan();
    }

    /// <summary>
    /// 效果10 溅射暴击 
    /// </summary>
    void xiaoguo_10_b(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        Collider[] targetArr = Physics.OverlapSphere(guaidata.transform.position, 10, 512);//寻找所有碰撞范围内物体
        // The crit factor is cut to hundredths first: zong_Gongji 100 and zong_baoji_sh 1.755 give
        // 100*175/100 = 175, dealt to each living monster in range.
        int shanghai = tadata.zong_Gongji * (int)(tadata.zong_baoji_sh * 100) / 100;

        for (int a = 0; a < targetArr.Length; a++)
        {
            GuaiData target = CHI.Get_CHI.GetChi_Guaidata(targetArr[a].gameObject);

            if (target != null && target.die == false && tadata)
            {
                target.shoushang(shanghai, tadata);

                // The per-target hit effect depends on IS_Texiao alone, not on FPS.fps_open().
                if(GameData.gamedata.IS_Texiao) GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[8], targetArr[a].transform.position, targetArr[a].transform.rotation);
            }
        }

        // Tower effects run once for the main target only, not for each monster splashed.
        jiance_jineng(tadata, guaidata, zidan);

        zidan.shan();
    }

    /// <summary>
    /// 效果11   扇形扩展
    /// </summary>
    void xiaoguo_11(TaData tadata, GuaiData guaidata, ZIDAN zidan , int jianshefanwei)
    {
        // Every living monster inside the given radius takes full base attack and the full
        // jiance_jineng effects.
        Collider[] targetArr = Physics.OverlapSphere(guaidata.transform.position, jianshefanwei, 512);//寻找所有碰撞范围内物体
        for (int a = 0; a < targetArr.Length; a++)
        {
            GuaiData target = CHI.Get_CHI.GetChi_Guaidata(targetArr[a].gameObject);


            if (target != null && target.die == false && tadata)
            {
                target.shoushang(tadata.zong_Gongji, tadata);

                jiance_jineng(tadata, target, zidan);
            }
        }

        // A spray's particles (Penshe) hit with no bullet.
        if (zidan != null) zidan.shan();
    }

    /// <summary>
    /// 效果12  横穿
    /// </summary>
    void xiaoguo_12(TaData tadata, GuaiData guaidata, ZIDAN zidan)
    {
        // The two rolls are independent: the 60 roll below runs whether or not the 10 roll
        // succeeded, so both, one or neither routine can run on a hit.
        if (TD_static.Is_JiLv(10))
            xiaoguo_6(tadata, guaidata, zidan); //对范围怪物造成一次炸弹伤害

            if (TD_static.Is_JiLv(60))
                xiaoguo_0(tadata, guaidata, zidan);//对目标单体伤害


        // stop is set after those calls, so this effect does not end with a shan call of its own.
        zidan.stop = true;//不销毁 穿透
    }



   



    


}
