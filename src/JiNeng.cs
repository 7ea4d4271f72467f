/*
 * Holds one skill slot of a tower: the skill id, the owning TaData, two parameter arrays and one
 * toggle. set_jineng binds skill and tower. xiaoguo then applies the effect in one of two phases
 * chosen by the JN_SY argument, forwarding tier numbers plus game_xkj bonus sums to per-skill
 * helpers. zhudong runs the active skills from the panel, and the icon and colour lookups serve
 * the UI. game_xkj is read through GameData on every access, so bonus flags count as they stand at
 * call time.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The core of a tower skill: which skill it is, the tower it belongs to and its parameter slots.
/// JiNeng.Miaoshu.cs describes the skills, JiNeng.Xiaoguo.cs holds the setup helpers that xiaoguo calls.
/// </summary>
[System.Serializable]
public partial class JiNeng
{
    /// <summary>
    /// Set by set_jineng and again at the start of xiaoguo. get_jineng_miaoshu reads it for
    /// tower-specific numbers, and zhudong calls NEW on it, so 乾坤 needs it set before activation.
    /// </summary>
    public TaData tadata;
    /// <summary>
    /// Drives every switch in the class. Its enum name also keys the icon cache and decides the
    /// tier colour.
    /// </summary>
    public jineng now_JINENG;
    /// <summary>
    /// Nothing in this file writes these arrays. INT and FLOAT hand out the same array references,
    /// so a caller writing elements changes this object's arrays.
    /// </summary>
    public int[] jineng_int;
    public float[] jineng_float;
    /// <summary>
    /// Only 乾坤 uses it in this file, through BOOL.
    /// </summary>
    public bool jineng_bool;

    // One blank placeholder icon per skill, named after it.
    static Dictionary<jineng, Sprite> tubiao_huancun = new Dictionary<jineng, Sprite>();

    /// <summary>
    /// Read through GameData.gamedata on each access, with no cached copy, so changes to research
    /// state are seen by the next call.
    /// </summary>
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

    /// <summary>
    /// On/off state of 乾坤 (TaData.texiao_huihuo_IS).
    /// </summary>
    public bool BOOL
    {
        get { return jineng_bool; }
        set { jineng_bool = value; }
    }

    /// <summary>
    /// Read-only alias of now_JINENG.
    /// </summary>
    public jineng get_jineng
    {
        get { return now_JINENG; }
    }

    /// <summary>
    /// Only records the skill and tower. No effect is applied until xiaoguo runs.
    /// </summary>
    public void set_jineng(jineng jn, TaData ta)
    {
        now_JINENG = jn;
        tadata = ta;
    }

    /// <summary>
    /// Applies the skill to ta with the numbers its text in get_jineng_miaoshu states. The friendly
    /// auras act on 定时启动 (every refresh tick, their bonus runs on a timer); everything else acts on
    /// 更换技能启动, right after TaData.NEW has zeroed the bonuses. Where the text adds a research
    /// bonus (game_xkj) that the helper does not add itself, it is added here.
    /// </summary>
    public void xiaoguo(TaData ta, JN_SY sy)
    {
        // Stored before the phase check, so even a 定时启动 call rebinds the slot to ta.
        tadata = ta;

        // A research bonus counts only while its flag is on.
        int xi(bool on, int x) { return on ? x : 0; }
        // For example, xf(false, 0.2f) is 0, so 撕裂1 then passes 0.5f rather than 0.7f.
        float xf(bool on, float x) { return on ? x : 0; }
        // Base speed and range of the element tower prefab that a summon skill spawns.
        TaData yuansu(int i) { return GameData.gamedata.Ta[i].GetComponent<TaData>(); }

        // Friendly auras are handled only in this phase, and the early return keeps every other
        // skill from being applied on a timer tick. The auras have no case in the second switch,
        // so they do nothing in the other phase.
        if (sy == JN_SY.定时启动)
        {
            switch (now_JINENG)
            {
                // The fractions equal the text's tier base divided by 100: 0.1f for tier 1 up to
                // 0.6f for tier 6.
                case jineng.攻击光环1: jineng_xiaoguo_54(0.1f); break;
                case jineng.攻击光环2: jineng_xiaoguo_54(0.2f); break;
                case jineng.攻击光环3: jineng_xiaoguo_54(0.3f); break;
                case jineng.攻击光环4: jineng_xiaoguo_54(0.4f); break;
                case jineng.攻击光环5: jineng_xiaoguo_54(0.5f); break;
                case jineng.攻击光环6: jineng_xiaoguo_54(0.6f); break;
                case jineng.攻速光环1: jineng_xiaoguo_55(0.1f); break;
                case jineng.攻速光环2: jineng_xiaoguo_55(0.2f); break;
                case jineng.攻速光环3: jineng_xiaoguo_55(0.3f); break;
                case jineng.攻速光环4: jineng_xiaoguo_55(0.4f); break;
                case jineng.攻速光环5: jineng_xiaoguo_55(0.5f); break;
                case jineng.攻速光环6: jineng_xiaoguo_55(0.6f); break;
                case jineng.范围光环1: jineng_xiaoguo_56(0.1f); break;
                case jineng.范围光环2: jineng_xiaoguo_56(0.2f); break;
                case jineng.范围光环3: jineng_xiaoguo_56(0.3f); break;
                case jineng.范围光环4: jineng_xiaoguo_56(0.4f); break;
                case jineng.范围光环5: jineng_xiaoguo_56(0.5f); break;
                case jineng.范围光环6: jineng_xiaoguo_56(0.6f); break;
                case jineng.智慧光环1: jineng_xiaoguo_57(0.1f); break;
                case jineng.智慧光环2: jineng_xiaoguo_57(0.2f); break;
                case jineng.智慧光环3: jineng_xiaoguo_57(0.3f); break;
                case jineng.智慧光环4: jineng_xiaoguo_57(0.4f); break;
                case jineng.智慧光环5: jineng_xiaoguo_57(0.5f); break;
                case jineng.智慧光环6: jineng_xiaoguo_57(0.6f); break;
                // 充能光环 steps by 0.05 instead of 0.1, matching its text bases of 5 to 30.
                case jineng.充能光环1: jineng_xiaoguo_chongneng(0.05f); break;
                case jineng.充能光环2: jineng_xiaoguo_chongneng(0.1f); break;
                case jineng.充能光环3: jineng_xiaoguo_chongneng(0.15f); break;
                case jineng.充能光环4: jineng_xiaoguo_chongneng(0.2f); break;
                case jineng.充能光环5: jineng_xiaoguo_chongneng(0.25f); break;
                case jineng.充能光环6: jineng_xiaoguo_chongneng(0.3f); break;
            }
            return;
        }

        // Bonus sums of the families whose text adds several research flags.
        int bj_lv() { return xi(game_xkj.baojilv1, game_xkj.baojilv1_x) + xi(game_xkj.baojilv2, game_xkj.baojilv2_x); }
        // bj_lv sums whole percentages, and the other sums are fractions. The text shows them
        // ×100, each truncated: baojish1_x 0.25 plus baojish2_x 0.5 at tier II passes 1.75f and
        // reads 175%. These local functions run only when a case calls them.
        float bj_sh() { return xf(game_xkj.baojish1, game_xkj.baojish1_x) + xf(game_xkj.baojish2, game_xkj.baojish2_x) + xf(game_xkj.baojish3, game_xkj.baojish3_x); }
        float gj() { return xf(game_xkj.qh_gongji1, game_xkj.qh_gongji1_x) + xf(game_xkj.qh_gongji2, game_xkj.qh_gongji2_x); }
        float zh() { return xf(game_xkj.qh_zhihui1, game_xkj.qh_zhihui1_x) + xf(game_xkj.qh_zhihui2, game_xkj.qh_zhihui2_x); }
        float hb() { return xf(game_xkj.hanbing1, game_xkj.hanbing1_x) + xf(game_xkj.hanbing2, game_xkj.hanbing2_x) + xf(game_xkj.hanbing3, game_xkj.hanbing3_x); }
        float hg() { return xf(game_xkj.huogong1, game_xkj.huogong1_x) + xf(game_xkj.huogong2, game_xkj.huogong2_x); }
        float gf() { return xf(game_xkj.guafeng1, game_xkj.guafeng1_x) + xf(game_xkj.guafeng2, game_xkj.guafeng2_x); }

        // Enum values without a case here, including the aura skills, leave the tower untouched in
        // this phase.
        switch (now_JINENG)
        {
            // Star and class-mastery skills (Xing_JN, ZJJN)
            case jineng.星标: xingbiao(); break;
            // 30 is the same attack bonus printed in the 首级 text.
            case jineng.首级: shouji(30); break;
            // GONGJI kills below twice the coefficient (8%); the spin skill gets half of it.
            case jineng.斩杀: zhansha(0.04f); break;
            // Trigger chance 30. linhun takes the kill count and seconds (both 15), and xingyun
            // the chance and the max-health fraction.
            case jineng.集束炸弹: jisuzhadan(30); break;
            case jineng.灵魂收割: linhun(15, 15); break;
            case jineng.幸运一击: xingyun(10, 0.04f); break;
            case jineng.电磁体: dianciti(0.3f); break;
            // The 终极 cases pass no numbers.
            case jineng.迅速填充: jineng_xunsutianchong(); break;
            case jineng.火力全开: jineng_huoliquankai(); break;
            case jineng.背水一战: jineng_beishueiyizhan(); break;
            case jineng.液体腐蚀: jineng_yetifushi(); break;
            case jineng.弹药仓库: jineng_danyaocangku(); break;
            case jineng.超越极限: jineng_chaoyuejixian(); break;
            case jineng.恭喜发财: jineng_gongxifacai(); break;

            case jineng.装填1: zhuangtian(20); break;
            case jineng.装填2: zhuangtian(30); break;
            case jineng.装填3: zhuangtian(40); break;
            // 达姆弹: GONGJI's 统计 block deals attack * xishu% * (-armour).
            case jineng.达姆1: tongji(3 + xi(game_xkj.damudan, game_xkj.damudan_x)); break;
            case jineng.达姆2: tongji(6 + xi(game_xkj.damudan, game_xkj.damudan_x)); break;
            case jineng.达姆3: tongji(9 + xi(game_xkj.damudan, game_xkj.damudan_x)); break;

            // Enemy auras: registered once, LeiDa hands them to the monsters in range.
            case jineng.辐射区域1: jineng_xiaoguo_jianmo(10); break;
            case jineng.辐射区域2: jineng_xiaoguo_jianmo(20); break;
            case jineng.辐射区域3: jineng_xiaoguo_jianmo(30); break;
            case jineng.辐射区域4: jineng_xiaoguo_jianmo(40); break;
            case jineng.辐射区域5: jineng_xiaoguo_jianmo(50); break;
            case jineng.辐射区域6: jineng_xiaoguo_jianmo(60); break;
            case jineng.腐蚀领域1: jineng_xiaoguo_jianfang(10); break;
            case jineng.腐蚀领域2: jineng_xiaoguo_jianfang(20); break;
            case jineng.腐蚀领域3: jineng_xiaoguo_jianfang(30); break;
            case jineng.腐蚀领域4: jineng_xiaoguo_jianfang(40); break;
            case jineng.腐蚀领域5: jineng_xiaoguo_jianfang(50); break;
            case jineng.腐蚀领域6: jineng_xiaoguo_jianfang(60); break;
            // 弱点 and 虚弱 pass fractions, 0.05f per tier for 弱点 and 0.07f for 虚弱. 兴奋 goes from 0.2f
            // to 1.2f.
            case jineng.弱点1: jineng_xiaoguo_ruodian(0.05f); break;
            case jineng.弱点2: jineng_xiaoguo_ruodian(0.1f); break;
            case jineng.弱点3: jineng_xiaoguo_ruodian(0.15f); break;
            case jineng.弱点4: jineng_xiaoguo_ruodian(0.2f); break;
            case jineng.弱点5: jineng_xiaoguo_ruodian(0.25f); break;
            case jineng.弱点6: jineng_xiaoguo_ruodian(0.3f); break;
            case jineng.虚弱1: jineng_xiaoguo_xuruo(0.07f); break;
            case jineng.虚弱2: jineng_xiaoguo_xuruo(0.14f); break;
            case jineng.虚弱3: jineng_xiaoguo_xuruo(0.21f); break;
            case jineng.虚弱4: jineng_xiaoguo_xuruo(0.28f); break;
            case jineng.虚弱5: jineng_xiaoguo_xuruo(0.35f); break;
            case jineng.虚弱6: jineng_xiaoguo_xuruo(0.42f); break;
            case jineng.兴奋1: jineng_xiaoguo_xingfen(0.2f); break;
            case jineng.兴奋2: jineng_xiaoguo_xingfen(0.4f); break;
            case jineng.兴奋3: jineng_xiaoguo_xingfen(0.6f); break;
            case jineng.兴奋4: jineng_xiaoguo_xingfen(0.8f); break;
            case jineng.兴奋5: jineng_xiaoguo_xingfen(1f); break;
            case jineng.兴奋6: jineng_xiaoguo_xingfen(1.2f); break;

            // Electric
            case jineng.动能1: dongneng(5); break;
            case jineng.动能2: dongneng(10); break;
            case jineng.动能3: dongneng(15); break;
            case jineng.触电: chudian(); break;
            case jineng.电磁: dianci(); break;
            // Fractions of speed: 0.05f for 5%.
            case jineng.充能强化1: jineng_chongnengqianghua(0.05f); break;
            case jineng.充能强化2: jineng_chongnengqianghua(0.1f); break;
            case jineng.充能强化3: jineng_chongnengqianghua(0.15f); break;
            // The subtraction mirrors the text: jingxian_x 3 makes tier 1 pass 7.
            case jineng.警衔1: jineng_jingxian(10 - xi(game_xkj.jingxian, game_xkj.jingxian_x)); break;
            case jineng.警衔2: jineng_jingxian(8 - xi(game_xkj.jingxian, game_xkj.jingxian_x)); break;
            case jineng.警衔3: jineng_jingxian(6 - xi(game_xkj.jingxian, game_xkj.jingxian_x)); break;
            // Interval in seconds and the maximum-charge drain as a fraction, 20 and 0.2f for tier
            // 1.
            case jineng.遭雷劈1: jineng_zaoleipi(20, 0.2f); break;
            case jineng.遭雷劈2: jineng_zaoleipi(18, 0.25f); break;
            case jineng.遭雷劈3: jineng_zaoleipi(16, 0.3f); break;
            // Bounce count and base cost, both equal to the tier's number of targets.
            case jineng.电击1: jineng_dianji(2, 2); break;
            case jineng.电击2: jineng_dianji(3, 3); break;
            case jineng.电击3: jineng_dianji(4, 4); break;
            // Interval in seconds and the drain of current charge as a fraction.
            case jineng.电疗1: jineng_dianliao(8, 0.1f); break;
            case jineng.电疗2: jineng_dianliao(7, 0.15f); break;
            case jineng.电疗3: jineng_dianliao(6, 0.2f); break;
            // Base generation rate per second.
            case jineng.发电1: jineng_fadian(0.3f); break;
            case jineng.发电2: jineng_fadian(0.6f); break;
            case jineng.发电3: jineng_fadian(1.1f); break;
            case jineng.发电4: jineng_fadian(1.4f); break;
            case jineng.发电5: jineng_fadian(1.8f); break;
            case jineng.发电6: jineng_fadian(2.2f); break;
            // Base capacity added.
            case jineng.电池1: jineng_dianchi(10); break;
            case jineng.电池2: jineng_dianchi(20); break;
            case jineng.电池3: jineng_dianchi(30); break;
            case jineng.电池4: jineng_dianchi(40); break;
            case jineng.电池5: jineng_dianchi(55); break;
            case jineng.电池6: jineng_dianchi(65); break;

            // Elements (chance, speed, range, attack = skill * xs, lifetime[, fire damage per second])
            case jineng.风元素1: jineng_fengyuansu(10, yuansu(189).JICHU_sudu, yuansu(189).JICHU_fanwei, 1.3f, 30); break;
            case jineng.风元素2: jineng_fengyuansu(15, yuansu(189).JICHU_sudu, yuansu(189).JICHU_fanwei, 1.4f, 35); break;
            case jineng.风元素3: jineng_fengyuansu(20, yuansu(189).JICHU_sudu, yuansu(189).JICHU_fanwei, 1.5f, 40); break;
            case jineng.水元素1: jineng_shueiyuansu(10, yuansu(188).JICHU_sudu, yuansu(188).JICHU_fanwei, 0.7f, 20); break;
            case jineng.水元素2: jineng_shueiyuansu(20, yuansu(188).JICHU_sudu, yuansu(188).JICHU_fanwei, 0.8f, 25); break;
            case jineng.水元素3: jineng_shueiyuansu(30, yuansu(188).JICHU_sudu, yuansu(188).JICHU_fanwei, 0.9f, 30); break;
            // Every hit marks the monster with fire (no chance in the text).
            case jineng.火元素1: jineng_huoyuansu(100, yuansu(183).JICHU_sudu, yuansu(183).JICHU_fanwei, 0.1f, 10, 0.1f); break;
            case jineng.火元素2: jineng_huoyuansu(100, yuansu(183).JICHU_sudu, yuansu(183).JICHU_fanwei, 0.2f, 15, 0.15f); break;
            case jineng.火元素3: jineng_huoyuansu(100, yuansu(183).JICHU_sudu, yuansu(183).JICHU_fanwei, 0.3f, 20, 0.2f); break;
            // 土元素1-3 (element-ball helpers) have no setup method.

            case jineng.撕裂1: jineng_silie(0.5f + xf(game_xkj.silie, game_xkj.silie_x)); break;
            case jineng.撕裂2: jineng_silie(0.6f + xf(game_xkj.silie, game_xkj.silie_x)); break;
            case jineng.撕裂3: jineng_silie(0.7f + xf(game_xkj.silie, game_xkj.silie_x)); break;
            case jineng.冻结1: jineng_dongjie(0.8f + xf(game_xkj.dongjie, game_xkj.dongjie_x)); break;
            case jineng.冻结2: jineng_dongjie(1.3f + xf(game_xkj.dongjie, game_xkj.dongjie_x)); break;
            case jineng.冻结3: jineng_dongjie(1.8f + xf(game_xkj.dongjie, game_xkj.dongjie_x)); break;
            // Chance first, then ratio. Only the ratio takes the xianji bonus.
            case jineng.火焰献祭1: jineng_huoyanxianji(10, 0.7f + xf(game_xkj.xianji, game_xkj.xianji_x)); break;
            case jineng.火焰献祭2: jineng_huoyanxianji(15, 0.9f + xf(game_xkj.xianji, game_xkj.xianji_x)); break;
            case jineng.火焰献祭3: jineng_huoyanxianji(20, 1.1f + xf(game_xkj.xianji, game_xkj.xianji_x)); break;

            // Money (duration s, cooldown s, cost, boost)
            case jineng.土豪1: jineng_tuhao(60, 180, 500, 0.3f); break;
            case jineng.土豪2: jineng_tuhao(120, 240, 1000, 0.4f); break;
            case jineng.土豪3: jineng_tuhao(180, 300, 1500, 0.5f); break;
            // Chance and coin ratio. 获取 and 缴获 share this helper.
            case jineng.获取1: jineng_xiaoguo_sougua(5, 1.15f); break;
            case jineng.获取2: jineng_xiaoguo_sougua(7, 1.25f); break;
            case jineng.获取3: jineng_xiaoguo_sougua(9, 1.35f); break;
            case jineng.缴获1: jineng_xiaoguo_sougua(5, 1f); break;
            case jineng.缴获2: jineng_xiaoguo_sougua(10, 1f); break;
            case jineng.缴获3: jineng_xiaoguo_sougua(15, 1f); break;
            // Coins per hit, attack boost, extra targets
            case jineng.乾坤1: jineng_huihuo(1, 1.5f, 0); break;
            case jineng.乾坤2: jineng_huihuo(1, 2.5f, 1); break;
            case jineng.乾坤3: jineng_huihuo(1, 3.5f, 1); break;
            // Interest rate per wave as a fraction of current coins.
            case jineng.利息1: jineng_lixi(0.003f); break;
            case jineng.利息2: jineng_lixi(0.006f); break;
            case jineng.利息3: jineng_lixi(0.01f); break;
            // Takes no arguments.
            case jineng.加速补偿: jineng_xiaoguo_jiasubuchang(); break;

            // Wounds (every hit, wounds per hit, attack and skill ratios)
            case jineng.伤口1: jineng_xiaoguo_shang(100, 1 + xi(game_xkj.shangkou, game_xkj.shangkou_x), 0.15f, 0.2f); break;
            case jineng.伤口2: jineng_xiaoguo_shang(100, 1 + xi(game_xkj.shangkou, game_xkj.shangkou_x), 0.2f, 0.25f); break;
            case jineng.伤口3: jineng_xiaoguo_shang(100, 2 + xi(game_xkj.shangkou, game_xkj.shangkou_x), 0.25f, 0.3f); break;

            // Stats
            case jineng.强化暴击I: jineng_xiaoguo_baoji(5 + bj_lv(), 0.5f + bj_sh()); break;
            case jineng.强化暴击II: jineng_xiaoguo_baoji(10 + bj_lv(), 1f + bj_sh()); break;
            case jineng.强化暴击III: jineng_xiaoguo_baoji(15 + bj_lv(), 1.5f + bj_sh()); break;
            case jineng.强化暴击IV: jineng_xiaoguo_baoji(25 + bj_lv(), 2.5f + bj_sh()); break;
            case jineng.强化暴击V: jineng_xiaoguo_baoji(35 + bj_lv(), 4f + bj_sh()); break;
            // Only the tier fraction is passed here.
            case jineng.强化攻速I: jineng_xiaoguo_sudu(0.1f); break;
            case jineng.强化攻速II: jineng_xiaoguo_sudu(0.2f); break;
            case jineng.强化攻速III: jineng_xiaoguo_sudu(0.3f); break;
            case jineng.强化攻速4: jineng_xiaoguo_sudu(0.4f); break;
            // Extra targets include duochong_x when that flag is on.
            case jineng.多重箭0: jineng_xiaoguo_duochongjian(1 + xi(game_xkj.duochong, game_xkj.duochong_x)); break;
            case jineng.多重箭I: jineng_xiaoguo_duochongjian(2 + xi(game_xkj.duochong, game_xkj.duochong_x)); break;
            case jineng.多重箭II: jineng_xiaoguo_duochongjian(5 + xi(game_xkj.duochong, game_xkj.duochong_x)); break;
            case jineng.多重箭III: jineng_xiaoguo_duochongjian(9 + xi(game_xkj.duochong, game_xkj.duochong_x)); break;
            // The attack fraction includes both qh_gongji bonuses via gj().
            case jineng.强化攻击I: jineng_xiaoguo_qianghuagongji(0.1f + gj()); break;
            case jineng.强化攻击II: jineng_xiaoguo_qianghuagongji(0.2f + gj()); break;
            case jineng.强化攻击III: jineng_xiaoguo_qianghuagongji(0.3f + gj()); break;
            case jineng.强化攻击4: jineng_xiaoguo_qianghuagongji(0.4f + gj()); break;
            case jineng.强化攻击5: jineng_xiaoguo_qianghuagongji(0.5f + gj()); break;
            case jineng.强化攻击6: jineng_xiaoguo_qianghuagongji(0.6f + gj()); break;
            // Range fractions 0.2f to 0.6f.
            case jineng.强化探测I: jineng_xiaoguo_tance(0.2f); break;
            case jineng.强化探测II: jineng_xiaoguo_tance(0.4f); break;
            case jineng.强化探测III: jineng_xiaoguo_tance(0.6f); break;
            // The skill fraction includes both qh_zhihui bonuses via zh().
            case jineng.强化智慧I: jineng_xiaoguo_jineng(0.15f + zh()); break;
            case jineng.强化智慧II: jineng_xiaoguo_jineng(0.3f + zh()); break;
            case jineng.强化智慧III: jineng_xiaoguo_jineng(0.45f + zh()); break;
            // Magazine increase as a fraction, 1f meaning +100%.
            case jineng.强化弹仓I: jineng_xiaoguo_dancang(0.3f); break;
            case jineng.强化弹仓II: jineng_xiaoguo_dancang(0.6f); break;
            case jineng.强化弹仓III: jineng_xiaoguo_dancang(1f); break;
            // Armour ignore in whole percent.
            case jineng.破甲1: jineng_xiaoguo_pojia(10); break;
            case jineng.破甲2: jineng_xiaoguo_pojia(20); break;
            case jineng.破甲3: jineng_xiaoguo_pojia(30); break;
            case jineng.破甲4: jineng_xiaoguo_pojia(40); break;
            case jineng.破甲5: jineng_xiaoguo_pojia(50); break;
            case jineng.破甲6: jineng_xiaoguo_pojia(60); break;
            // Experience multiplier bonus as a fraction.
            case jineng.悟性1: jineng_xiaoguo_wuxing(0.5f); break;
            case jineng.悟性2: jineng_xiaoguo_wuxing(1f); break;
            case jineng.悟性3: jineng_xiaoguo_wuxing(1.5f); break;
            // Level cap increase of 2, 4 or 6.
            case jineng.突破等级1: jineng_xiaoguo_tupo(2); break;
            case jineng.突破等级2: jineng_xiaoguo_tupo(4); break;
            case jineng.突破等级3: jineng_xiaoguo_tupo(6); break;
            // Attack gained per total kill, including laobing_x when on.
            case jineng.老兵1: jineng_xiaoguo_she(0.3f + xf(game_xkj.laobing, game_xkj.laobing_x)); break;
            case jineng.老兵2: jineng_xiaoguo_she(0.6f + xf(game_xkj.laobing, game_xkj.laobing_x)); break;
            case jineng.老兵3: jineng_xiaoguo_she(1f + xf(game_xkj.laobing, game_xkj.laobing_x)); break;

            // On-hit effects (flat damage, skill ratio, seconds)
            case jineng.毒I: jineng_xiaoguo_du(5, 0.05f + xf(game_xkj.du, game_xkj.du_x), 5); break;
            case jineng.毒II: jineng_xiaoguo_du(10, 0.07f + xf(game_xkj.du, game_xkj.du_x), 5); break;
            case jineng.毒III: jineng_xiaoguo_du(15, 0.08f + xf(game_xkj.du, game_xkj.du_x), 5); break;
            // Seconds, slow, skill ratio
            case jineng.寒冰攻击I: jineng_xiaoguo_bing(4, 0.25f, 0.3f + hb()); break;
            case jineng.寒冰攻击II: jineng_xiaoguo_bing(6, 0.45f, 0.4f + hb()); break;
            case jineng.寒冰攻击III: jineng_xiaoguo_bing(8, 0.65f, 0.5f + hb()); break;
            // Flat damage first, then the skill ratio including both huogong bonuses.
            case jineng.火攻I: jineng_xiaoguo_huogong(100, 0.8f + hg()); break;
            case jineng.火攻II: jineng_xiaoguo_huogong(200, 1.6f + hg()); break;
            case jineng.火攻III: jineng_xiaoguo_huogong(300, 2.4f + hg()); break;
            // These helpers take no parameters.
            case jineng.射击穿透_特殊: jineng_xiaoguo_23(); break;
            case jineng.爆炸_特殊: jineng_xiaoguo_24(); break;
            case jineng.燃烧瓶: jineng_xiaoguo_25(); break;
            case jineng.冷冻瓶: jineng_xiaoguo_26(); break;
            case jineng.溅射: jineng_xiaoguo_51(); break;
            case jineng.大喷射: jineng_xiaoguo_53(); break;
            case jineng.小喷射: jineng_xiaoguo_53_0(); break;
            // 单挑 (hold the monster in place) has no setup method.
            case jineng.转圈1: jineng_xiaoguo_zhuanquan(10 + xi(game_xkj.zhuanquan, game_xkj.zhuanquan_x_L), 1f + xf(game_xkj.zhuanquan, game_xkj.zhuanquan_x_S)); break;
            case jineng.转圈2: jineng_xiaoguo_zhuanquan(20 + xi(game_xkj.zhuanquan, game_xkj.zhuanquan_x_L), 1.1f + xf(game_xkj.zhuanquan, game_xkj.zhuanquan_x_S)); break;
            case jineng.转圈3: jineng_xiaoguo_zhuanquan(30 + xi(game_xkj.zhuanquan, game_xkj.zhuanquan_x_L), 1.2f + xf(game_xkj.zhuanquan, game_xkj.zhuanquan_x_S)); break;
            // Stun chance in whole percent.
            case jineng.眩晕1: jineng_xiaoguo_xuanyun(5); break;
            case jineng.眩晕2: jineng_xiaoguo_xuanyun(10); break;
            case jineng.眩晕3: jineng_xiaoguo_xuanyun(15); break;
            // Chance, range, flat damage, skill ratio
            case jineng.龙卷风1: jineng_xiaoguo_longjuanfeng(10, 5, 100, 1f); break;
            case jineng.龙卷风2: jineng_xiaoguo_longjuanfeng(15, 10, 150, 1.1f); break;
            case jineng.龙卷风3: jineng_xiaoguo_longjuanfeng(20, 15, 300, 1.5f); break;
            // Trigger chance in whole percent.
            case jineng.连射1: jineng_xiaoguo_lianshe(25); break;
            case jineng.连射2: jineng_xiaoguo_lianshe(40); break;
            case jineng.连射3: jineng_xiaoguo_lianshe(55); break;
            // Trigger chance in whole percent.
            case jineng.燃烧1: jineng_xiaoguo_ranshao(10); break;
            case jineng.燃烧2: jineng_xiaoguo_ranshao(15); break;
            case jineng.燃烧3: jineng_xiaoguo_ranshao(25); break;
            // Number of bounces.
            case jineng.弹射1: jineng_xiaoguo_tanshe(5); break;
            case jineng.弹射2: jineng_xiaoguo_tanshe(8); break;
            case jineng.弹射3: jineng_xiaoguo_tanshe(10); break;
            // Chance, then the number of targets hit.
            case jineng.海量1: jineng_xiaoguo_hailiang(10, 5); break;
            case jineng.海量2: jineng_xiaoguo_hailiang(15, 10); break;
            case jineng.海量3: jineng_xiaoguo_hailiang(20, 15); break;
            // Here the ratio comes before the chance, the reverse of most helpers above.
            case jineng.刮风1: jineng_xiaoguo_guafeng(0.6f + gf(), 15); break;
            case jineng.刮风2: jineng_xiaoguo_guafeng(0.7f + gf(), 25); break;
            case jineng.刮风3: jineng_xiaoguo_guafeng(0.8f + gf(), 35); break;
            // Chance first, then the skill ratio with the dadi1 bonus.
            case jineng.大地1: jineng_xiaoguo_dadi(10, 1f + xf(game_xkj.dadi1, game_xkj.dadi1_x)); break;
            case jineng.大地2: jineng_xiaoguo_dadi(20, 1.1f + xf(game_xkj.dadi1, game_xkj.dadi1_x)); break;
            case jineng.大地3: jineng_xiaoguo_dadi(30, 1.3f + xf(game_xkj.dadi1, game_xkj.dadi1_x)); break;
            // Number of extra targets.
            case jineng.碎石齐射: jineng_xiaoguo_sueishi(1); break;
            case jineng.碎石齐射1: jineng_xiaoguo_sueishi(2); break;
            case jineng.碎石齐射2: jineng_xiaoguo_sueishi(4); break;
            case jineng.碎石齐射3: jineng_xiaoguo_sueishi(6); break;
            // Whole-percent chance including dadifennu_x.
            case jineng.大地愤怒1: jineng_xiaoguo_fennu(3 + xi(game_xkj.dadifennu, game_xkj.dadifennu_x)); break;
            case jineng.大地愤怒2: jineng_xiaoguo_fennu(6 + xi(game_xkj.dadifennu, game_xkj.dadifennu_x)); break;
            case jineng.大地愤怒3: jineng_xiaoguo_fennu(9 + xi(game_xkj.dadifennu, game_xkj.dadifennu_x)); break;
            // Chance, armour taken per trigger (4-6 are the sniper tiers; 6 always triggers)
            case jineng.击碎1: jineng_xiaoguo_sueijia(6, 2 + xi(game_xkj.sueijia, game_xkj.sueijia_x)); break;
            case jineng.击碎2: jineng_xiaoguo_sueijia(10, 4 + xi(game_xkj.sueijia, game_xkj.sueijia_x)); break;
            case jineng.击碎3: jineng_xiaoguo_sueijia(15, 6 + xi(game_xkj.sueijia, game_xkj.sueijia_x)); break;
            case jineng.击碎4: jineng_xiaoguo_sueijia(50, 1 + xi(game_xkj.sueijia, game_xkj.sueijia_x)); break;
            case jineng.击碎5: jineng_xiaoguo_sueijia(75, 2 + xi(game_xkj.sueijia, game_xkj.sueijia_x)); break;
            case jineng.击碎6: jineng_xiaoguo_sueijia(100, 3 + xi(game_xkj.sueijia, game_xkj.sueijia_x)); break;
            // Shield layers broken per hit.
            case jineng.破盾1: jineng_xiaoguo_poduen(10); break;
            case jineng.破盾2: jineng_xiaoguo_poduen(20); break;
            case jineng.破盾3: jineng_xiaoguo_poduen(30); break;
            // Chance, true damage as a multiple of attack
            case jineng.奇袭1: jineng_xiaoguo_si(2 + xi(game_xkj.qixi, game_xkj.qixi_x), 10f); break;
            case jineng.奇袭2: jineng_xiaoguo_si(2 + xi(game_xkj.qixi, game_xkj.qixi_x), 15f); break;
            case jineng.奇袭3: jineng_xiaoguo_si(2 + xi(game_xkj.qixi, game_xkj.qixi_x), 20f); break;
        }
    }

    /// <summary>
    /// Active use from the upgrade panel: 土豪 pays for its boost, 乾坤 is switched on or off and the
    /// tower is rebuilt with the new state.
    /// </summary>
    public void zhudong()
    {
        // Only the 土豪 and 乾坤 tiers react. Every other skill ignores activation.
        switch (now_JINENG)
        {
            case jineng.土豪1:
            case jineng.土豪2:
            case jineng.土豪3:
                zd_tuhao();
                break;
            case jineng.乾坤1:
            case jineng.乾坤2:
            case jineng.乾坤3:
                // The flip comes before NEW so the rebuilt tower reads the new on or off state.
                // Calling NEW first would rebuild with the old state.
                BOOL = !BOOL;
                tadata.NEW();
                break;
        }
    }

    /// <summary>
    /// Icons are cached per skill in a static dictionary shared by all JiNeng instances. An entry
    /// that compares equal to null is replaced, which in Unity includes a destroyed Sprite.
    /// </summary>
    public Sprite get_jineng_tubiao()
    {
        Sprite tu;
        if (!tubiao_huancun.TryGetValue(now_JINENG, out tu) || tu == null)
        {
            tu = new Sprite(now_JINENG.ToString());
            tubiao_huancun[now_JINENG] = tu;
        }
        return tu;
    }

    /// <summary>
    /// Tier colour from the numeral that ends the skill's name: 0/1/I white, 2/II green, 3/III blue,
    /// 4/IV magenta, 5/V yellow, 6 red. Skills without a tier (star, mastery and single skills) are
    /// cyan.
    /// </summary>
    public Color get_jineng_color()
    {
        // The order of the suffix checks matters. 强化暴击IV also ends in "V", and III and II also end
        // in "I", so the longer numerals are tested first. A trailing digit such as 强化攻速4 gives 4.
        // Names ending in anything else keep -1.
        string n = now_JINENG.ToString();
        int dj = -1;
        if (n.EndsWith("IV")) dj = 4;
        else if (n.EndsWith("III")) dj = 3;
        else if (n.EndsWith("II")) dj = 2;
        else if (n.EndsWith("V")) dj = 5;
        else if (n.EndsWith("I")) dj = 1;
        else if (char.IsDigit(n[n.Length - 1])) dj = n[n.Length - 1] - '0';
        // 多重箭0 gives 0 and is drawn like tier 1. A trailing digit above 6 has no case.
        switch (dj)
        {
            case 0:
            case 1: return Color.white;
            case 2: return Color.green;
            case 3: return Color.blue;
            case 4: return Color.magenta;
            case 5: return Color.yellow;
            case 6: return Color.red;
        }
        // Reached for -1 and for any tier number without a case.
        return Color.cyan;
    }
}
