/*
 * Maps the Guai_JiNeng_enum value in guai_jineng to a description string, an icon from
 * GameData.gamedata.tupian, a tier and a Guai_JiNeng_leixing timing, each through its own switch.
 * xiaoguo applies the value's stat change to a GuaiData, and texiao spawns its visual effect. Both
 * store the passed monster in guaidata first, and the private handlers read only that field, so it
 * must be set before any of them runs. A value that a switch does not list falls to that switch's
 * default: empty text, a null icon, tier 0, timing 一次, or no effect.
 */
using System.Security.Policy;
using UnityEngine;
[System.Serializable]
public class Guai_JiNeng
{
    /// <summary>
    /// Only the skill value is serialized. guaidata is private and has no SerializeField, so Unity
    /// does not save it and it must be supplied again at run time.
    /// </summary>
    [SerializeField]
    Guai_JiNeng_enum guai_jineng;
    /// <summary>
    /// The monster the handlers act on. xiaoguo and texiao overwrite it on every call, so one
    /// instance can serve different monsters in turn, and the last monster passed is the one used.
    /// </summary>
    GuaiData guaidata;
    public Guai_JiNeng(Guai_JiNeng_enum jineng, GuaiData guai)
    {
        guai_jineng = jineng;
        guaidata = guai;
    }
    /// <summary>
    /// Leaves guai_jineng at its enum default and guaidata null until set_guaidata, xiaoguo or
    /// texiao supplies a monster.
    /// </summary>
    public Guai_JiNeng() { }
    public Guai_JiNeng_enum get_guai_jineng { get { return guai_jineng; } }
    /// <summary>
    /// Write-only setters. Reading goes through get_guai_jineng, so each direction has its own
    /// member.
    /// </summary>
    public Guai_JiNeng_enum set_guai_jineng { set { guai_jineng = value; } }
    public GuaiData set_guaidata { set { guaidata = value; } }
    /// <summary>
    /// Builds the display text with a plain switch. A value without a case, such as
    /// Guai_JiNeng_enum.无, returns string.Empty rather than null. xiaoguo does not read the numbers
    /// in this text, so changing an effect means editing both places.
    /// </summary>
    public string get_miaoshu()
    {
        string miaoshu=string.Empty;
        switch (guai_jineng)
        {
            case Guai_JiNeng_enum.霸体:
                miaoshu = "霸体：无视控制技能,并且移动速度+100%";
                break;
            case Guai_JiNeng_enum.轻甲:
                miaoshu = "轻甲：护甲*50%。";
                break;
            case Guai_JiNeng_enum.战甲:
                miaoshu = "战甲：护甲*100%。";
                break;
            case Guai_JiNeng_enum.小护罩:
                miaoshu = "小护罩：可以格挡10次(Boss 100次)攻击。让子弹无效化(弹道子弹)";
                break;
            case Guai_JiNeng_enum.大护罩:
                miaoshu = "大护罩：可以格挡20次(Boss 200次)攻击。让子弹无效化(弹道子弹)";
                break;
            case Guai_JiNeng_enum.生命值1:
                miaoshu = "生命值1：额外获得生命值最大值50%";
                break;
            case Guai_JiNeng_enum.生命值2:
                miaoshu = "生命值2：额外获得生命值最大值100%";
                break;
            case Guai_JiNeng_enum.疾走1:
                miaoshu = "疾走1：额外获得移动速度100%";
                break;
            case Guai_JiNeng_enum.疾走2:
                miaoshu = "疾走2：额外获得移动速度200%";
                break;
            case Guai_JiNeng_enum.有钱人1:
                miaoshu = "有钱人1：额外携带铜币50%";
                break;
            case Guai_JiNeng_enum.有钱人2:
                miaoshu = "有钱人2：额外携带铜币100%";
                break;
            case Guai_JiNeng_enum.分裂:
                miaoshu = "分裂：死亡后分裂出5个小怪。小怪血量只有死前怪物的30%(不计数量)。";
                break;
            case Guai_JiNeng_enum.魔甲:
                miaoshu = "魔甲：魔抗*50%。";
                break;
            case Guai_JiNeng_enum.大魔甲:
                miaoshu = "大魔甲：魔抗*100%。";
                break;
            case Guai_JiNeng_enum.无双甲:
                miaoshu = "无双甲：魔抗*100%、护甲*100%。";
                break;
            case Guai_JiNeng_enum.魔免:
                miaoshu = "魔免：魔法伤害免疫60%,物理伤害增加40%";
                break;
            case Guai_JiNeng_enum.物免:
                miaoshu = "物免：物理伤害免疫60%,魔法伤害增加40%";
                break;
            case Guai_JiNeng_enum.生命恢复:
                miaoshu = "生命恢复:怪物被击败后，附近(25范围)怪物恢复15%生命";
                break;
        }
        return miaoshu;
    }
    /// <summary>
    /// Picks an icon from GameData.gamedata.tupian by fixed index, and several values share one
    /// sprite: 轻甲, 战甲, 魔甲, 大魔甲 and 无双甲 all use index 41. Unlisted values return null, so callers
    /// that show the icon must handle null. tupian must be long enough for every index used here,
    /// or the indexer throws.
    /// </summary>
    public Sprite get_tubiao()
    {
        Sprite tubiao=null;
        switch (guai_jineng)
        {
            case Guai_JiNeng_enum.霸体:
                tubiao = GameData.gamedata.tupian[82];
                break;
            case Guai_JiNeng_enum.轻甲:
                tubiao = GameData.gamedata.tupian[41];
                break;
            case Guai_JiNeng_enum.战甲:
                tubiao = GameData.gamedata.tupian[41];
                break;
            case Guai_JiNeng_enum.小护罩:
                tubiao = GameData.gamedata.tupian[42];
                break;
            case Guai_JiNeng_enum.大护罩:
                tubiao = GameData.gamedata.tupian[42];
                break;
            case Guai_JiNeng_enum.生命值1:
                tubiao = GameData.gamedata.tupian[43];
                break;
            case Guai_JiNeng_enum.生命值2:
                tubiao = GameData.gamedata.tupian[43];
                break;
            case Guai_JiNeng_enum.疾走1:
                tubiao = GameData.gamedata.tupian[44];
                break;
            case Guai_JiNeng_enum.疾走2:
                tubiao = GameData.gamedata.tupian[44];
                break;
            case Guai_JiNeng_enum.有钱人1:
                tubiao = GameData.gamedata.tupian[45];
                break;
            case Guai_JiNeng_enum.有钱人2:
                tubiao = GameData.gamedata.tupian[45];
                break;
            case Guai_JiNeng_enum.分裂:
                tubiao = GameData.gamedata.tupian[46];
                break;
            case Guai_JiNeng_enum.魔甲:
                tubiao = GameData.gamedata.tupian[41];
                break;
            case Guai_JiNeng_enum.大魔甲:
                tubiao = GameData.gamedata.tupian[41];
                break;
            case Guai_JiNeng_enum.无双甲:
                tubiao = GameData.gamedata.tupian[41];
                break;
            case Guai_JiNeng_enum.物免:
                tubiao = GameData.gamedata.tupian[19];
                break;
            case Guai_JiNeng_enum.魔免:
                tubiao = GameData.gamedata.tupian[19];
                break;
            case Guai_JiNeng_enum.生命恢复:
                tubiao = GameData.gamedata.tupian[3];
                break;
        }
        return tubiao;
    }
    /// <summary>
    /// Tier from 1 to 3 for each listed value: 疾走1 is 1, 疾走2 is 2 and 霸体 is 3. 分裂 has no case here,
    /// so it reads 0 like any other unlisted value.
    /// </summary>
    public int dengji
    {
        get { int dj=0;
            switch (guai_jineng)
            {
                case Guai_JiNeng_enum.霸体:
                    dj = 3;
                    break;
                case Guai_JiNeng_enum.轻甲:
                    dj = 1;
                    break;
                case Guai_JiNeng_enum.战甲:
                    dj = 2;
                    break;
                case Guai_JiNeng_enum.小护罩:
                    dj = 1;
                    break;
                case Guai_JiNeng_enum.大护罩:
                    dj = 2;
                    break;
                case Guai_JiNeng_enum.生命值1:
                    dj = 1;
                    break;
                case Guai_JiNeng_enum.生命值2:
                    dj = 2;
                    break;
                case Guai_JiNeng_enum.疾走1:
                    dj = 1;
                    break;
                case Guai_JiNeng_enum.疾走2:
                    dj = 2;
                    break;
                case Guai_JiNeng_enum.有钱人1:
                    dj = 1;
                    break;
                case Guai_JiNeng_enum.有钱人2:
                    dj = 2;
                    break;
                case Guai_JiNeng_enum.魔甲:
                    dj = 1;
                    break;
                case Guai_JiNeng_enum.大魔甲:
                    dj = 2;
                    break;
                case Guai_JiNeng_enum.无双甲:
                    dj = 3;
                    break;
                case Guai_JiNeng_enum.物免:
                    dj = 3;
                    break;
                case Guai_JiNeng_enum.魔免:
                    dj = 3;
                    break;
                case Guai_JiNeng_enum.生命恢复:
                    dj = 3;
                    break;
            }
            return dj;
        }       
    }
    /// <summary>
    /// 分裂 and 生命恢复 return 死亡, and every other listed value returns 一次. The starting value 一次 is
    /// also what unlisted values get.
    /// </summary>
    public Guai_JiNeng_leixing leixing()
    { Guai_JiNeng_leixing leixing = Guai_JiNeng_leixing.一次;
        switch (guai_jineng)
        {
            case Guai_JiNeng_enum.霸体:
                 leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.轻甲:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.战甲:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.小护罩:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.大护罩:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.生命值1:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.生命值2:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.疾走1:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.疾走2:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.有钱人1:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.有钱人2:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.分裂:
                leixing = Guai_JiNeng_leixing.死亡;
                break;
            case Guai_JiNeng_enum.魔甲:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.大魔甲:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.无双甲:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.物免:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.魔免:
                leixing = Guai_JiNeng_leixing.一次;
                break;
            case Guai_JiNeng_enum.生命恢复:
                leixing = Guai_JiNeng_leixing.死亡; 
                break;
        }
        return leixing;
    }
    /// <summary>
    /// Calls one handler with a fixed factor for guai_jineng. Repeating a call on the same monster
    /// stacks the change: two 战甲 calls take hujia_ from 10 to 20, then to 40. The shield handler
    /// ignores a repeat. 霸体 shares the 2x speed handler with 疾走1.
    /// </summary>
    public void xiaoguo(GuaiData guai)
    {
        guaidata = guai;
        switch (guai_jineng)
        {
            case Guai_JiNeng_enum.霸体:
                ji_xiaoguo_4(2f);
                break;
            case Guai_JiNeng_enum.轻甲:
                zhongjia_xiaoguo_1(0.5f);
                break;
            case Guai_JiNeng_enum.战甲:
                zhongjia_xiaoguo_1(1f);
                break;
            case Guai_JiNeng_enum.小护罩:
                huzhao_xiaoguo_2(10);
                break;
            case Guai_JiNeng_enum.大护罩:
                huzhao_xiaoguo_2(20);
                break;
            case Guai_JiNeng_enum.生命值1:
                HP_xiaoguo_3(1.5f);
                break;
            case Guai_JiNeng_enum.生命值2:
                HP_xiaoguo_3(2f);
                break;
            case Guai_JiNeng_enum.疾走1:
                ji_xiaoguo_4(2f);
                break;
            case Guai_JiNeng_enum.疾走2:
                ji_xiaoguo_4(3f);
                break;
            case Guai_JiNeng_enum.有钱人1:
                qian_xiaoguo_5(1.5f);
                break;
            case Guai_JiNeng_enum.有钱人2:
                qian_xiaoguo_5(2f);
                break;
            case Guai_JiNeng_enum.分裂:
                fenlie_xiaoguo_6(5);
                break;
            case Guai_JiNeng_enum.魔甲:
                zhongjia_xiaoguo_1_mo(0.5f);
                break;
            case Guai_JiNeng_enum.大魔甲:
                zhongjia_xiaoguo_1_mo(1f);
                break;
            case Guai_JiNeng_enum.无双甲:
                zhongjia_xiaoguo_1_wushuang(1f);
                break;
            case Guai_JiNeng_enum.魔免:
                zhongjia_xiaoguo_1_momian(6);
                break;
            case Guai_JiNeng_enum.物免:
                zhongjia_xiaoguo_1_wumian(6);
                break;
            case Guai_JiNeng_enum.生命恢复:
                shengminhuifu(0.15f);
                break;
        }
    }
   
    /// <summary>
    /// Runs apart from xiaoguo, so visuals and stat changes can be triggered separately. Values
    /// that share a visual call the same method, for example 轻甲 with 战甲 and 魔甲 with 大魔甲.
    /// </summary>
    public void texiao(GuaiData guai)
    {
        guaidata = guai;
        switch (guai_jineng)
        {
            case Guai_JiNeng_enum.霸体:
                bati_texiao();
                break;
            case Guai_JiNeng_enum.轻甲:
                zhongjia_texiao_1();
                break;
            case Guai_JiNeng_enum.战甲:
                zhongjia_texiao_1();
                break;
            case Guai_JiNeng_enum.小护罩:
                huzhao_texiao_2();
                break;
            case Guai_JiNeng_enum.大护罩:
                huzhao_texiao_2();
                break;
            case Guai_JiNeng_enum.生命值1:
                HP_texiao_3();
                break;
            case Guai_JiNeng_enum.生命值2:
                HP_texiao_3();
                break;
            case Guai_JiNeng_enum.疾走1:
                ji_texiao_4();
                break;
            case Guai_JiNeng_enum.疾走2:
                ji_texiao_4();
                break;
            case Guai_JiNeng_enum.有钱人1:
                qian_texiao_5();
                break;
            case Guai_JiNeng_enum.有钱人2:
                qian_texiao_5();
                break;
            case Guai_JiNeng_enum.分裂:
                fenlie_texiao_6();
                break;
            case Guai_JiNeng_enum.魔甲:
                zhongjia_texiao_1_mo();
                break;
            case Guai_JiNeng_enum.大魔甲:
                zhongjia_texiao_1_mo();
                break;
            case Guai_JiNeng_enum.无双甲:
                zhongjia_texiao_1_wushuang();
                break;
            case Guai_JiNeng_enum.魔免:
                zhongjia_texiao_1_momian();
                break;
            case Guai_JiNeng_enum.物免:
                zhongjia_texiao_1_wumian();
                break;
            case Guai_JiNeng_enum.生命恢复:
                shengminhuifu_texiao();
                break;
        }
    }
    /// <summary>
    /// Not called by xiaoguo, which routes 霸体 through ji_xiaoguo_4 instead.
    /// </summary>
    void bati() { }//无效果
    /// <summary>
    /// Reading Renderer.materials gives this renderer its own material instances, so other monsters
    /// that share the asset keep their color. renderers and its first renderer's materials must
    /// each have at least one entry.
    /// </summary>
    void bati_texiao()
    {
        guaidata.renderers[0].materials[0].color = Color.red;
    }
    /// <summary>
    /// Heals every monster found within radius 15 of guaidata by the fraction xishu of that
    /// monster's own Hp_max. It then spawns effect Texiao_on[53] at guaidata's position.
    /// </summary>
    void shengminhuifu(float xishu)
    {
        // OverlapSphere gathers only colliders on the layers in this mask.
        LayerMask lm = 512;
        Collider[] col = Physics.OverlapSphere(guaidata.transform.position, 15, lm);
        for(int i=0;i<col.Length;i++)
        {
            GuaiData guaida = CHI.Get_CHI.GetChi_Guaidata(col[i].gameObject);
            // A monster that died this frame is out of the pool: skip it.
            if (guaida == null) continue;
            float bili = xishu;
            // A monster with chenghao "老板" heals by 0.03, whatever xishu was passed.
            if(guaida.chenghao=="老板")
            {
                bili = 0.03f;
            }

            // Turns the factor into a whole percentage before applying it as Hp_max * su / 100.
            // For example, su 15 on Hp_max 1000 adds 150.
            int su = (int)(bili * 100);
            guaida.Hp_now = guaida.Hp_now + (guaida.Hp_max * su / 100);
            // The cap keeps Hp_now at or below Hp_max. A monster already at full health stays at
            // full.
            if (guaida.Hp_now > guaida.Hp_max)
            {
                guaida.Hp_now = guaida.Hp_max;
            }
            // Runs for every monster the loop heals, including ones that were already at full
            // health, right after Hp_now changes.
            guaida.xuetiao.newxuetiao();
        }
        GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[53], guaidata.transform.position, guaidata.transform.rotation);
    }
    /// <summary>
    /// Spawns Texiao_on[54], hands the monster to texiao.NEW and copies the monster's scale. The
    /// other visual methods follow the same pattern.
    /// </summary>
    void shengminhuifu_texiao()
    {
        // new Quaternion() is all zeros, which is not the identity rotation. Setting eulerAngles
        // to zero turns it into the identity.
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject t=GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[54], guaidata.transform.position, a);
        t.GetComponent<texiao>().NEW(guaidata.gameObject);
        t.transform.localScale = guaidata.transform.localScale;
    }
    #region 护甲
    /// <summary>
    /// Adds xishu to the integer momian, and 魔免 passes 6. Each call adds again.
    /// </summary>
    void zhongjia_xiaoguo_1_momian( int xishu)
    {
        guaidata.momian += xishu;
    }
    void zhongjia_texiao_1_momian()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject tx = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[51], guaidata.transform.position, a);
        tx.GetComponent<texiao>().NEW(guaidata.gameObject);
        tx.transform.localScale = guaidata.transform.localScale;
    }
    /// <summary>
    /// Does the same on wumian, and 物免 passes 6.
    /// </summary>
    void zhongjia_xiaoguo_1_wumian(int xishu)
    {
        guaidata.wumian += xishu;
    }
    void zhongjia_texiao_1_wumian()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject tx = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[52], guaidata.transform.position, a);
        tx.GetComponent<texiao>().NEW(guaidata.gameObject);
        tx.transform.localScale = guaidata.transform.localScale;
    }
    /// <summary>
    /// Raises hujia_ by xishu times itself, truncated to int. hujia_ 7 at 0.5 adds 3 to give 10,
    /// and at 1 it doubles to 14. A hujia_ of 0 stays 0.
    /// </summary>
    void zhongjia_xiaoguo_1(float xishu)
    {
        guaidata.hujia_ += (int)(guaidata.hujia_ * xishu);
    }
    void zhongjia_texiao_1()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject tx=GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[25], guaidata.transform.position, a);
        tx.GetComponent<texiao>().NEW(guaidata.gameObject);
        tx.transform.localScale = guaidata.transform.localScale;
    }
    /// <summary>
    /// Applies the same rule to mokang_: 20 at 0.5 becomes 30.
    /// </summary>
    void zhongjia_xiaoguo_1_mo(float xishu)
    {
        guaidata.mokang_ += (int)(guaidata.mokang_ * xishu);
    }
    void zhongjia_texiao_1_mo()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject tx = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[49], guaidata.transform.position, a);
        tx.GetComponent<texiao>().NEW(guaidata.gameObject);
        tx.transform.localScale = guaidata.transform.localScale;
    }
    /// <summary>
    /// Applies one factor to hujia_ and mokang_ together. 无双甲 passes 1, which doubles both.
    /// </summary>
    void zhongjia_xiaoguo_1_wushuang(float xishu)
    {
        guaidata.hujia_ += (int)(guaidata.hujia_ * xishu);
        guaidata.mokang_ += (int)(guaidata.mokang_ * xishu);
    }
    void zhongjia_texiao_1_wushuang()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject tx = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[50], guaidata.transform.position, a);
        tx.GetComponent<texiao>().NEW(guaidata.gameObject);
        tx.transform.localScale = guaidata.transform.localScale;
    }
    #endregion
    #region 护罩
    /// <summary>
    /// Adds a shield only when the monster has none. The spawned Texiao_on[26] must have a child
    /// named "防护罩" that carries a Fangyuzhao, or Find returns null and GetComponent throws. gedang
    /// and gedang_now both start at xishu, so the shield starts full.
    /// </summary>
    void huzhao_xiaoguo_2(int xishu)
    {
        if(guaidata.IS_fanghuzhao==false)
        {
            GameObject fanghuzhao = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[26], guaidata.transform.position, guaidata.transform.rotation);
            fanghuzhao.GetComponent<texiao>().NEW(guaidata.gameObject);
            Fangyuzhao f = fanghuzhao.transform.Find("防护罩").GetComponent<Fangyuzhao>();
            f.gedang = xishu;
            f.gedang_now = xishu;
            // For chenghao "老板" or "多强精英", both counts are multiplied by 10: 小护罩's 10 becomes 100,
            // and 大护罩's 20 becomes 200.
            if(guaidata.chenghao=="老板"|| guaidata.chenghao == "多强精英")
            {
                f.gedang = xishu*10;
                f.gedang_now = xishu*10;
            }
            // With the flag set and f stored, a later call on the same monster only logs, so no
            // second shield is added.
            guaidata.IS_fanghuzhao = true;
            guaidata.fanghuzhao = f;
            fanghuzhao.transform.localScale = guaidata.transform.localScale;
        }else
        {
            Debug.Log("不执行");
        }        
    }
    /// <summary>
    /// Does nothing, because huzhao_xiaoguo_2 already spawns the shield visual on the stat side.
    /// </summary>
    void huzhao_texiao_2()
    {
    }
    #endregion
    #region 生命值
    /// <summary>
    /// Scales Hp_max through a whole number of tenths: 1.5 becomes 15, so Hp_max 1000 becomes 1000
    /// * 15 / 10 = 1500. A factor of 1.25 would be cut to 12 tenths. Hp_now is then reset to the
    /// new maximum, which erases any damage taken earlier.
    /// </summary>
    void HP_xiaoguo_3(float xishu)
    {
        guaidata.Hp_max = guaidata.Hp_max * (long)(xishu * 10) / 10;
        guaidata.Hp_now = guaidata.Hp_max;
    }
    void HP_texiao_3()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject tx = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[27], guaidata.transform.position, a);
        tx.GetComponent<texiao>().NEW(guaidata.gameObject);
        tx.transform.localScale = guaidata.transform.localScale;
    }
    #endregion
    #region 疾走
    /// <summary>
    /// Multiplies max_speed in place: 2 doubles it for 霸体 and 疾走1, and 3 triples it for 疾走2.
    /// </summary>
    void ji_xiaoguo_4(float xishu)
    {
        guaidata.max_speed = guaidata.max_speed * xishu;
    }
    void ji_texiao_4()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject jiasu = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[28], guaidata.transform.position, a);
        jiasu.GetComponent<texiao>().NEW(guaidata.gameObject);
        jiasu.transform.localScale = guaidata.transform.localScale;
    }
    #endregion
    #region 有钱人
    /// <summary>
    /// Scales money and truncates the result, so 15 at 1.5 gives 22.
    /// </summary>
    void qian_xiaoguo_5(float xishu)
    {
        guaidata.money = (int)(guaidata.money * xishu);
    }
    void qian_texiao_5()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject tx = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[29], guaidata.transform.position, a);
        tx.GetComponent<texiao>().NEW(guaidata.gameObject);
        tx.transform.localScale = guaidata.transform.localScale;
    }
    #endregion
    #region 分裂
    /// <summary>
    /// Spawns xishu children from GameData.gamedata.Guai[moxing] at the parent's position and
    /// rotation. Each child gets 30% of the parent's Hp_max, not Hp_now, truncated, so Hp_max 1000
    /// gives 300. hujia_, mokang_ and max_speed are copied as they stand, so any buffs the parent
    /// received pass on. The child's scale is 0.3, and its skill is 无.
    /// </summary>
    void fenlie_xiaoguo_6(int xishu)
    {
        for(int i=0;i<xishu;i++)
        {
            GuaiData new_guaida = CHI.Get_CHI.Instantiate_GuaiData(GameData.gamedata.Guai[guaidata.moxing], guaidata.transform.position, guaidata.transform.rotation);
            int hpmax = (int)(guaidata.Hp_max * 0.3);
            new_guaida.new_guai_shezhi(hpmax, guaidata.hujia_leixing, guaidata.hujia_, guaidata.mokang_, guaidata.max_speed, 0, 1, "分裂小怪", new Vector3(0.3f, 0.3f, 0.3f), guaidata.caidian, Guai_JiNeng_enum.无);
            new_guaida.moxing = guaidata.moxing;
            // Passes the parent's guaigo.now_go to each child's go_nextlubiao.
            new_guaida.guaigo.go_nextlubiao(guaidata.guaigo.now_go);
            // Texiao_on[33] is attached to each child. The parent's own visual comes from
            // fenlie_texiao_6.
            GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[33], new_guaida.transform.position, new_guaida.transform.rotation).GetComponent<texiao>().NEW(new_guaida.gameObject);
        }

    }
    void fenlie_texiao_6()
    {
        Quaternion a = new Quaternion();
        a.eulerAngles = new Vector3(0, 0, 0);
        GameObject fenlie = GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[30], guaidata.transform.position, a);
        fenlie.GetComponent<texiao>().NEW(guaidata.gameObject);
        fenlie.transform.localScale = guaidata.transform.localScale;
    }
    #endregion
}
