/*
 * Returns, for each fixed key string, whether TD_static.static_GAMEDATASAVE.chaxun_xkj returns
 * true for that key, and pairs most of these answers with a public tunable number. Each bool
 * property stores its answer in a private int with three states: 0 means not yet asked, 1 means a
 * cached true, and 2 means a cached false. Only the first read of a property calls chaxun_xkj.
 * Later reads on the same instance return the stored answer, so a change to the save data after
 * that first read is not seen until a new instance is made. The number properties are plain
 * get/set wrappers with field-initializer defaults, no range checks and no link to their flag.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The class declares no constructor, so every cache field starts at int's default 0 and every
/// tunable starts at its initializer. No member sets a cache field back to 0, so making a new
/// instance is the only shown way to have the keys queried again.
/// </summary>
public class Game_xkj
{
    /// <summary>
    /// 强化技能--------------------------------------------
    /// </summary>
	//老兵
    int laobing_;
    /// <summary>
    /// Default for laobing_x. It is a per-instance field initializer, so a value written through
    /// the setter lasts only for this object, and another Game_xkj starts again at 0.2f.
    /// </summary>
    float laobing_x_ = 0.2f;
    /// <summary>
    /// Key "强化技能[老兵]". On the first read laobing_ is 0 and chaxun_xkj is called once. A true result
    /// stores 1 and returns true; a false result stores 2 and returns false. A second read then
    /// takes the 1 or the 2 branch with no call, so the answer is fixed for the life of this
    /// instance.
    /// </summary>
    public bool laobing
    {
        get
        {
            // Only state 0 reaches the query. Both of its branches write a nonzero state before
            // returning, which keeps the query to one call per instance.
            if (laobing_ == 0)
            {
                // chaxun_xkj receives this string exactly as written. If even the bracket
                // characters change, this property caches whatever chaxun_xkj returns for the new
                // string.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[老兵]"))
                {
                    laobing_ = 1;
                    // Returns the same value it has just cached, so the first read and every later
                    // read agree.
                    return true;
                }
                else
                {
                    // Caching the false answer as 2 matters as much as caching true. Left at 0,
                    // each read of an entry that returned false would call chaxun_xkj again.
                    laobing_ = 2;
                    return false;
                }
            }
            else if (laobing_ == 1)
            {
                return true;
            }
            else
            {
                // Covers state 2 and any other nonzero value, because only 0 and 1 are tested
                // explicitly. An unexpected state therefore reads as false rather than starting a
                // new query.
                return false;
            }
        }
    }
    /// <summary>
    /// Returns laobing_x_ whether or not laobing is true, so callers must test the flag before
    /// applying the value. The setter stores any float, including zero, negatives, NaN or infinity,
    /// without checking.
    /// </summary>
    public float laobing_x
    {
        get { return laobing_x_; }
        set { laobing_x_ = value; }
    }

	//多重箭
	int duochong_;
    /// <summary>
    /// Int default of 1. Because the field is an int, a caller assigning a float must cast, and the
    /// cast truncates toward zero: (int)1.9f stores 1 and (int)-0.5f stores 0.
    /// </summary>
    int duochong_x_ = 1;
    /// <summary>
    /// Key "强化技能[多重箭]", cached in duochong_ with the same 0/1/2 scheme as laobing. Nothing outside
    /// this getter writes duochong_.
    /// </summary>
    public bool duochong
    {
        get
        {
            if (duochong_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[多重箭]"))
                {
                    duochong_ = 1;
                    return true;
                }
                else
                {
                    duochong_ = 2;
                    return false;
                }
            }
            else if (duochong_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// No lower or upper bound is enforced. Zero or a negative value is stored as given, and the
    /// flag duochong is unaffected by any assignment here.
    /// </summary>
    public int duochong_x
    {
        get { return duochong_x_; }
        set { duochong_x_ = value; }
    }

	//奇袭
	int qixi_;
    /// <summary>
    /// Default 1 for qixi_x. Like the other int tunables, it accepts any int up to int.MaxValue
    /// through the setter.
    /// </summary>
    int qixi_x_ = 1;
    /// <summary>
    /// Key "强化技能[奇袭]". The cached answer is whatever chaxun_xkj returns at the moment of the first
    /// read, so the order matters: reading this before the save data is ready fixes that early
    /// result for the instance.
    /// </summary>
    public bool qixi
    {
        get
        {
            if (qixi_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[奇袭]"))
                {
                    qixi_ = 1;
                    return true;
                }
                else
                {
                    qixi_ = 2;
                    return false;
                }
            }
            else if (qixi_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int qixi_x
    {
        get { return qixi_x_; }
        set { qixi_x_ = value; }
    }

	//伤口
	int shangkou_;
    /// <summary>
    /// Default 1 for shangkou_x, held separately from every other tunable.
    /// </summary>
    int shangkou_x_ = 1;
    /// <summary>
    /// Key "强化技能[伤口]". The cached state lives in shangkou_, which no other member reads or writes.
    /// </summary>
    public bool shangkou
    {
        get
        {
            if (shangkou_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[伤口]"))
                {
                    shangkou_ = 1;
                    return true;
                }
                else
                {
                    shangkou_ = 2;
                    return false;
                }
            }
            else if (shangkou_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int shangkou_x
    {
        get { return shangkou_x_; }
        set { shangkou_x_ = value; }
    }

	//暴击
	int baojilv1_;
    /// <summary>
    /// Int default 3. baojilv1 and baojilv2 each have their own key, cache and tunable, both
    /// starting at 3, and setting baojilv1_x leaves baojilv2_x unchanged.
    /// </summary>
    int baojilv1_x_ = 3;
    public bool baojilv1
    {
        get
        {
            if (baojilv1_ == 0)
            {
                // The trailing 1 is part of the key, so this lookup and the one for baojilv2 are
                // separate calls that can return different answers.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[暴击]暴击率1"))
                {
                    baojilv1_ = 1;
                    return true;
                }
                else
                {
                    baojilv1_ = 2;
                    return false;
                }
            }
            else if (baojilv1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int baojilv1_x
    {
        get { return baojilv1_x_; }
        set { baojilv1_x_ = value; }
    }

    int baojilv2_;
    /// <summary>
    /// Starts at 3, the same as baojilv1_x_, but it is a separate field with its own setter.
    /// </summary>
    int baojilv2_x_ = 3;
    /// <summary>
    /// Key "强化技能[暴击]暴击率2". Reading it does not touch baojilv1_, so on a fresh instance each of the
    /// two costs one chaxun_xkj call on its own first read.
    /// </summary>
    public bool baojilv2
    {
        get
        {
            if (baojilv2_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[暴击]暴击率2"))
                {
                    baojilv2_ = 1;
                    return true;
                }
                else
                {
                    baojilv2_ = 2;
                    return false;
                }
            }
            else if (baojilv2_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int baojilv2_x
    {
        get { return baojilv2_x_; }
        set { baojilv2_x_ = value; }
    }

    int baojish1_;
    /// <summary>
    /// Float default 0.3f. The three baojish tunables start at 0.3f, 0.3f and 0.6f, while the two
    /// baojilv tunables are ints. Arithmetic that mixes them is done in float after C#'s implicit
    /// int-to-float conversion; for example, 3 + 0.3f gives 3.3f.
    /// </summary>
    float baojish1_x_ = 0.3f;
    public bool baojish1
    {
        get
        {
            if (baojish1_ == 0)
            {
                // Key "强化技能[暴击]暴击伤害1". The numeric suffix separates it from the 2 and 3 keys
                // below, and each of those is cached in its own field.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[暴击]暴击伤害1"))
                {
                    baojish1_ = 1;
                    return true;
                }
                else
                {
                    baojish1_ = 2;
                    return false;
                }
            }
            else if (baojish1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float baojish1_x
    {
        get { return baojish1_x_; }
        set { baojish1_x_ = value; }
    }

    int baojish2_;
    /// <summary>
    /// Starts at 0.3f, equal to baojish1_x_, but stored and set independently.
    /// </summary>
    float baojish2_x_ = 0.3f;
    public bool baojish2
    {
        get
        {
            if (baojish2_ == 0)
            {
                // Key "强化技能[暴击]暴击伤害2". An answer cached for baojish1 does not carry over here.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[暴击]暴击伤害2"))
                {
                    baojish2_ = 1;
                    return true;
                }
                else
                {
                    baojish2_ = 2;
                    return false;
                }
            }
            else if (baojish2_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float baojish2_x
    {
        get { return baojish2_x_; }
        set { baojish2_x_ = value; }
    }

    int baojish3_;
    /// <summary>
    /// Default 0.6f, the largest starting value of the three baojish tunables.
    /// </summary>
    float baojish3_x_ = 0.6f;
    public bool baojish3
    {
        get
        {
            if (baojish3_ == 0)
            {
                // Key "强化技能[暴击]暴击伤害3". Like the other two, it is queried once on its first read.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[暴击]暴击伤害3"))
                {
                    baojish3_ = 1;
                    return true;
                }
                else
                {
                    baojish3_ = 2;
                    return false;
                }
            }
            else if (baojish3_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Assigning a new value here does not change baojish3, which reflects only the save-data
    /// lookup.
    /// </summary>
    public float baojish3_x
    {
        get { return baojish3_x_; }
        set { baojish3_x_ = value; }
    }

	//达姆弹
	int damudan_;
    /// <summary>
    /// Int default 1 for damudan_x.
    /// </summary>
    int damudan_x_ = 1;
    public bool damudan
    {
        get
        {
            if (damudan_ == 0)
            {
                // Key "强化技能[达姆弹]", resolved once and then served from damudan_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[达姆弹]"))
                {
                    damudan_ = 1;
                    return true;
                }
                else
                {
                    damudan_ = 2;
                    return false;
                }
            }
            else if (damudan_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int damudan_x
    {
        get { return damudan_x_; }
        set { damudan_x_ = value; }
    }

	//碎甲
	int sueijia_;
    /// <summary>
    /// Int default 1 for sueijia_x.
    /// </summary>
    int sueijia_x_ = 1;
    public bool sueijia
    {
        get
        {
            if (sueijia_ == 0)
            {
                // Key "强化技能[碎甲]". The answer is stored in sueijia_, which no other member reads or
                // writes.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[碎甲]"))
                {
                    sueijia_ = 1;
                    return true;
                }
                else
                {
                    sueijia_ = 2;
                    return false;
                }
            }
            else if (sueijia_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int sueijia_x
    {
        get { return sueijia_x_; }
        set { sueijia_x_ = value; }
    }

	//警衔
	int jingxian_;
    /// <summary>
    /// Int default 1 for jingxian_x.
    /// </summary>
    int jingxian_x_ = 1;
    public bool jingxian
    {
        get
        {
            if (jingxian_ == 0)
            {
                // Key "强化技能[警衔]", cached under the same 0/1/2 states as the other flags.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[警衔]"))
                {
                    jingxian_ = 1;
                    return true;
                }
                else
                {
                    jingxian_ = 2;
                    return false;
                }
            }
            else if (jingxian_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int jingxian_x
    {
        get { return jingxian_x_; }
        set { jingxian_x_ = value; }
    }

	//转圈
	int zhuanquan_;
    /// <summary>
    /// zhuanquan is the only flag here with two tunables: zhuanquan_x_L_ is an int starting at 3,
    /// and zhuanquan_x_S_ is a float starting at 0.15f. Both are tied to the single zhuanquan
    /// answer.
    /// </summary>
    int zhuanquan_x_L_ = 3;
    float zhuanquan_x_S_ = 0.15f;
    public bool zhuanquan
    {
        get
        {
            if (zhuanquan_ == 0)
            {
                // Key "强化技能[转圈]". One call decides the flag that governs both zhuanquan tunables.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[转圈]"))
                {
                    zhuanquan_ = 1;
                    return true;
                }
                else
                {
                    zhuanquan_ = 2;
                    return false;
                }
            }
            else if (zhuanquan_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Independent of zhuanquan_x_S. Setting one does not adjust the other, and neither is
    /// validated.
    /// </summary>
    public int zhuanquan_x_L
    {
        get { return zhuanquan_x_L_; }
        set { zhuanquan_x_L_ = value; }
    }
    /// <summary>
    /// The float counterpart of zhuanquan_x_L. It accepts any float, including values outside
    /// whatever range callers expect.
    /// </summary>
    public float zhuanquan_x_S
    {
        get { return zhuanquan_x_S_; }
        set { zhuanquan_x_S_ = value; }
    }

	//刮风
	int guafeng1_;
    /// <summary>
    /// Default 0.2f. The guafeng tunables start at 0.2f and 0.4f under two separate keys.
    /// </summary>
    float guafeng1_x_ = 0.2f;
    public bool guafeng1
    {
        get
        {
            if (guafeng1_ == 0)
            {
                // Key "强化技能[刮风]1". The digit sits outside the brackets and is part of the exact
                // string passed to chaxun_xkj.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[刮风]1"))
                {
                    guafeng1_ = 1;
                    return true;
                }
                else
                {
                    guafeng1_ = 2;
                    return false;
                }
            }
            else if (guafeng1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float guafeng1_x
    {
        get { return guafeng1_x_; }
        set { guafeng1_x_ = value; }
    }

    int guafeng2_;
    /// <summary>
    /// Default 0.4f, twice guafeng1_x_'s starting value and stored separately.
    /// </summary>
    float guafeng2_x_ = 0.4f;
    public bool guafeng2
    {
        get
        {
            if (guafeng2_ == 0)
            {
                // Key "强化技能[刮风]2", cached in guafeng2_ independently of guafeng1_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[刮风]2"))
                {
                    guafeng2_ = 1;
                    return true;
                }
                else
                {
                    guafeng2_ = 2;
                    return false;
                }
            }
            else if (guafeng2_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float guafeng2_x
    {
        get { return guafeng2_x_; }
        set { guafeng2_x_ = value; }
    }

	//寒冰
	int hanbing1_;
    /// <summary>
    /// Default 0.1f. 0.1 is not exactly representable in binary, so the stored float is the nearest
    /// value, slightly above 0.1, and an exact == comparison against a separately computed 0.1 can
    /// fail.
    /// </summary>
    float hanbing1_x_ = 0.1f;
    public bool hanbing1
    {
        get
        {
            if (hanbing1_ == 0)
            {
                // Key "强化技能[寒冰攻击]1". The bracketed part differs from the property's name, and only
                // this string matters to the lookup.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[寒冰攻击]1"))
                {
                    hanbing1_ = 1;
                    return true;
                }
                else
                {
                    hanbing1_ = 2;
                    return false;
                }
            }
            else if (hanbing1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float hanbing1_x
    {
        get { return hanbing1_x_; }
        set { hanbing1_x_ = value; }
    }

    int hanbing2_;
    /// <summary>
    /// Default 0.1f, the same starting value as hanbing1_x_ in a separate field.
    /// </summary>
    float hanbing2_x_ = 0.1f;
    public bool hanbing2
    {
        get
        {
            if (hanbing2_ == 0)
            {
                // Key "强化技能[寒冰攻击]2", queried once on first read.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[寒冰攻击]2"))
                {
                    hanbing2_ = 1;
                    return true;
                }
                else
                {
                    hanbing2_ = 2;
                    return false;
                }
            }
            else if (hanbing2_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float hanbing2_x
    {
        get { return hanbing2_x_; }
        set { hanbing2_x_ = value; }
    }

    int hanbing3_;
    /// <summary>
    /// Default 0.2f, the largest of the three hanbing tunables at start.
    /// </summary>
    float hanbing3_x_ = 0.2f;
    public bool hanbing3
    {
        get
        {
            if (hanbing3_ == 0)
            {
                // Key "强化技能[寒冰攻击]3". Each of the three hanbing flags costs its own single query.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[寒冰攻击]3"))
                {
                    hanbing3_ = 1;
                    return true;
                }
                else
                {
                    hanbing3_ = 2;
                    return false;
                }
            }
            else if (hanbing3_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float hanbing3_x
    {
        get { return hanbing3_x_; }
        set { hanbing3_x_ = value; }
    }

	//喷射
	int penshe_;
    /// <summary>
    /// Int default 3 for penshe_x.
    /// </summary>
    int penshe_x_ = 3;
    public bool penshe
    {
        get
        {
            if (penshe_ == 0)
            {
                // Key "强化技能[喷射]", cached in penshe_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[喷射]"))
                {
                    penshe_ = 1;
                    return true;
                }
                else
                {
                    penshe_ = 2;
                    return false;
                }
            }
            else if (penshe_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int penshe_x
    {
        get { return penshe_x_; }
        set { penshe_x_ = value; }
    }

	//毒
	int du_;
    /// <summary>
    /// Default 0.01f, the smallest tunable in the class. Like 0.1f, it is held as the nearest float
    /// rather than exactly.
    /// </summary>
    float du_x_ = 0.01f;
    public bool du
    {
        get
        {
            if (du_ == 0)
            {
                // Key "强化技能[毒]". The property du reads only du_ and this key.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[毒]"))
                {
                    du_ = 1;
                    return true;
                }
                else
                {
                    du_ = 2;
                    return false;
                }
            }
            else if (du_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float du_x
    {
        get { return du_x_; }
        set { du_x_ = value; }
    }

	//爆炸
	int baozha_;
    /// <summary>
    /// Int default 5 for baozha_x.
    /// </summary>
    int baozha_x_ = 5;
    public bool baozha
    {
        get
        {
            if (baozha_ == 0)
            {
                // Key "强化技能[爆炸]". Once it is cached, later reads never call chaxun_xkj again on
                // this instance.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[爆炸]"))
                {
                    baozha_ = 1;
                    return true;
                }
                else
                {
                    baozha_ = 2;
                    return false;
                }
            }
            else if (baozha_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int baozha_x
    {
        get { return baozha_x_; }
        set { baozha_x_ = value; }
    }

    int huogong1_;
    /// <summary>
    /// Default 0.3f. The huogong tunables start at 0.3f and 0.6f.
    /// </summary>
    float huogong1_x_ = 0.3f;
    public bool huogong1
    {
        get
        {
            if (huogong1_ == 0)
            {
                // Key "强化技能[火攻]1". Unlike the entries above, this pair has no grouping comment,
                // but it follows the same 0/1/2 caching.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[火攻]1"))
                {
                    huogong1_ = 1;
                    return true;
                }
                else
                {
                    huogong1_ = 2;
                    return false;
                }
            }
            else if (huogong1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float huogong1_x
    {
        get { return huogong1_x_; }
        set { huogong1_x_ = value; }
    }

    int huogong2_;
    /// <summary>
    /// Default 0.6f, double huogong1_x_'s start, in its own field.
    /// </summary>
    float huogong2_x_ = 0.6f;
    public bool huogong2
    {
        get
        {
            if (huogong2_ == 0)
            {
                // Key "强化技能[火攻]2", cached separately from huogong1_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[火攻]2"))
                {
                    huogong2_ = 1;
                    return true;
                }
                else
                {
                    huogong2_ = 2;
                    return false;
                }
            }
            else if (huogong2_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float huogong2_x
    {
        get { return huogong2_x_; }
        set { huogong2_x_ = value; }
    }

	//大地
	int dadi1_;
    /// <summary>
    /// Default 0.4f for dadi1_x.
    /// </summary>
    float dadi1_x_ = 0.4f;
    public bool dadi1
    {
        get
        {
            if (dadi1_ == 0)
            {
                // Key "强化技能[大地]". It has no trailing digit even though the property name ends in
                // 1, and the string here is what is looked up.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[大地]"))
                {
                    dadi1_ = 1;
                    return true;
                }
                else
                {
                    dadi1_ = 2;
                    return false;
                }
            }
            else if (dadi1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float dadi1_x
    {
        get { return dadi1_x_; }
        set { dadi1_x_ = value; }
    }

	//大地愤怒
	int dadifennu_;
    /// <summary>
    /// Int default 3 for dadifennu_x.
    /// </summary>
    int dadifennu_x_ = 3;
    public bool dadifennu
    {
        get
        {
            if (dadifennu_ == 0)
            {
                // Key "强化技能[大地愤怒]". It is a separate lookup from dadi1, so one can be true while
                // the other is false.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[大地愤怒]"))
                {
                    dadifennu_ = 1;
                    return true;
                }
                else
                {
                    dadifennu_ = 2;
                    return false;
                }
            }
            else if (dadifennu_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int dadifennu_x
    {
        get { return dadifennu_x_; }
        set { dadifennu_x_ = value; }
    }

	//冻结
	int dongjie_;
    /// <summary>
    /// Default 0.2f for dongjie_x.
    /// </summary>
    float dongjie_x_ = 0.2f;
    public bool dongjie
    {
        get
        {
            if (dongjie_ == 0)
            {
                // Key "强化技能[冻结]", resolved on first read and held in dongjie_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[冻结]"))
                {
                    dongjie_ = 1;
                    return true;
                }
                else
                {
                    dongjie_ = 2;
                    return false;
                }
            }
            else if (dongjie_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float dongjie_x
    {
        get { return dongjie_x_; }
        set { dongjie_x_ = value; }
    }

	//火焰献祭
	int xianji_;
    /// <summary>
    /// Default 0.15f for xianji_x, the same starting value as zhuanquan_x_S_.
    /// </summary>
    float xianji_x_ = 0.15f;
    public bool xianji
    {
        get
        {
            if (xianji_ == 0)
            {
                // Key "强化技能[火焰献祭]". The bracketed text differs from the property's name, and only
                // this string is passed on.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[火焰献祭]"))
                {
                    xianji_ = 1;
                    return true;
                }
                else
                {
                    xianji_ = 2;
                    return false;
                }
            }
            else if (xianji_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float xianji_x
    {
        get { return xianji_x_; }
        set { xianji_x_ = value; }
    }

	//撕裂
	int silie_;
    /// <summary>
    /// Default 0.2f for silie_x.
    /// </summary>
    float silie_x_ = 0.2f;
    public bool silie
    {
        get
        {
            if (silie_ == 0)
            {
                // Key "强化技能[撕裂]", cached in silie_ after one call.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[撕裂]"))
                {
                    silie_ = 1;
                    return true;
                }
                else
                {
                    silie_ = 2;
                    return false;
                }
            }
            else if (silie_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float silie_x
    {
        get { return silie_x_; }
        set { silie_x_ = value; }
    }

	//获取
	int huoqu_;
    /// <summary>
    /// The key uses the prefix "技能强化", not "强化技能", so the prefix must be kept as written for this
    /// entry.
    /// </summary>
    int huoqu_x_ = 1;
    /// <summary>
    /// Uses the same one-query cache as the other flags. The lixi entry and all of the qh_ entries
    /// also pass keys that begin with 技能强化.
    /// </summary>
    public bool huoqu
    {
        get
        {
            if (huoqu_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[获取]"))
                {
                    huoqu_ = 1;
                    return true;
                }
                else
                {
                    huoqu_ = 2;
                    return false;
                }
            }
            else if (huoqu_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int huoqu_x
    {
        get { return huoqu_x_; }
        set { huoqu_x_ = value; }
    }

	//利息
	int lixi_;
    /// <summary>
    /// Int default 80, the largest starting value in the class. As an int it is exact, unlike the
    /// float defaults.
    /// </summary>
    int lixi_x_ = 80;
    public bool lixi
    {
        get
        {
            if (lixi_ == 0)
            {
                // Key "技能强化[利息]". The lookup happens once, and the 80 above is returned by lixi_x
                // regardless of this answer.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[利息]"))
                {
                    lixi_ = 1;
                    return true;
                }
                else
                {
                    lixi_ = 2;
                    return false;
                }
            }
            else if (lixi_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int lixi_x
    {
        get { return lixi_x_; }
        set { lixi_x_ = value; }
    }

	//光环
	//攻击
	int gh_gongji_;
    /// <summary>
    /// Default 0.05f. Every gh_ tunable starts at 0.05f except gh_chongneng_x_, which starts at
    /// 0.03f.
    /// </summary>
    float gh_gongji_x_ = 0.05f;
    public bool gh_gongji
    {
        get
        {
            if (gh_gongji_ == 0)
            {
                // Key "强化技能[攻击光环]", cached in gh_gongji_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[攻击光环]"))
                {
                    gh_gongji_ = 1;
                    return true;
                }
                else
                {
                    gh_gongji_ = 2;
                    return false;
                }
            }
            else if (gh_gongji_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float gh_gongji_x
    {
        get { return gh_gongji_x_; }
        set { gh_gongji_x_ = value; }
    }
	//攻速
	int gh_gongsu_;
    float gh_gongsu_x_ = 0.05f;
    public bool gh_gongsu
    {
        get
        {
            if (gh_gongsu_ == 0)
            {
                // Key "强化技能[攻速光环]". It is a separate lookup and cache from gh_gongji.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[攻速光环]"))
                {
                    gh_gongsu_ = 1;
                    return true;
                }
                else
                {
                    gh_gongsu_ = 2;
                    return false;
                }
            }
            else if (gh_gongsu_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float gh_gongsu_x
    {
        get { return gh_gongsu_x_; }
        set { gh_gongsu_x_ = value; }
    }
	//范围
	int gh_fanwei_;
    float gh_fanwei_x_ = 0.05f;
    public bool gh_fanwei
    {
        get
        {
            if (gh_fanwei_ == 0)
            {
                // Key "强化技能[范围光环]", resolved once per instance.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[范围光环]"))
                {
                    gh_fanwei_ = 1;
                    return true;
                }
                else
                {
                    gh_fanwei_ = 2;
                    return false;
                }
            }
            else if (gh_fanwei_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float gh_fanwei_x
    {
        get { return gh_fanwei_x_; }
        set { gh_fanwei_x_ = value; }
    }
	//智慧
	int gh_zhihui_;
    float gh_zhihui_x_ = 0.05f;
    public bool gh_zhihui
    {
        get
        {
            if (gh_zhihui_ == 0)
            {
                // Key "强化技能[智慧光环]", held in gh_zhihui_ after the first read.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[智慧光环]"))
                {
                    gh_zhihui_ = 1;
                    return true;
                }
                else
                {
                    gh_zhihui_ = 2;
                    return false;
                }
            }
            else if (gh_zhihui_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float gh_zhihui_x
    {
        get { return gh_zhihui_x_; }
        set { gh_zhihui_x_ = value; }
    }
	//充能
	int gh_chongneng_;
    /// <summary>
    /// Default 0.03f, the one gh_ tunable that does not start at 0.05f.
    /// </summary>
    float gh_chongneng_x_ = 0.03f;
    public bool gh_chongneng
    {
        get
        {
            if (gh_chongneng_ == 0)
            {
                // Key "强化技能[充能光环]", cached like the others.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[充能光环]"))
                {
                    gh_chongneng_ = 1;
                    return true;
                }
                else
                {
                    gh_chongneng_ = 2;
                    return false;
                }
            }
            else if (gh_chongneng_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float gh_chongneng_x
    {
        get { return gh_chongneng_x_; }
        set { gh_chongneng_x_ = value; }
    }
	//所有
	int gh_suoyou_;
    float gh_suoyou_x_ = 0.05f;
    /// <summary>
    /// Has its own key and cache. Reading it neither reads nor sets any other gh_ flag, and none of
    /// them consult it.
    /// </summary>
    public bool gh_suoyou
    {
        get
        {
            if (gh_suoyou_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[所有辅助光环]"))
                {
                    gh_suoyou_ = 1;
                    return true;
                }
                else
                {
                    gh_suoyou_ = 2;
                    return false;
                }
            }
            else if (gh_suoyou_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float gh_suoyou_x
    {
        get { return gh_suoyou_x_; }
        set { gh_suoyou_x_ = value; }
    }

	//战术
	//弱点
	int zs_ruodian_;
    /// <summary>
    /// Default 0.03f. zs_ruodian_x_ and zs_xuruo_x_ both start here, zs_xingfen_x_ starts at 0.1f,
    /// and the two int zs_ tunables start at 5.
    /// </summary>
    float zs_ruodian_x_ = 0.03f;
    public bool zs_ruodian
    {
        get
        {
            if (zs_ruodian_ == 0)
            {
                // Key "强化技能[弱点]", cached in zs_ruodian_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[弱点]"))
                {
                    zs_ruodian_ = 1;
                    return true;
                }
                else
                {
                    zs_ruodian_ = 2;
                    return false;
                }
            }
            else if (zs_ruodian_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float zs_ruodian_x
    {
        get { return zs_ruodian_x_; }
        set { zs_ruodian_x_ = value; }
    }
	//虚弱
	int zs_xuruo_;
    float zs_xuruo_x_ = 0.03f;
    public bool zs_xuruo
    {
        get
        {
            if (zs_xuruo_ == 0)
            {
                // Key "强化技能[虚弱]". It is a separate lookup from zs_ruodian despite the shared
                // default.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[虚弱]"))
                {
                    zs_xuruo_ = 1;
                    return true;
                }
                else
                {
                    zs_xuruo_ = 2;
                    return false;
                }
            }
            else if (zs_xuruo_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float zs_xuruo_x
    {
        get { return zs_xuruo_x_; }
        set { zs_xuruo_x_ = value; }
    }
	//兴奋
	int zs_xingfen_;
    /// <summary>
    /// Default 0.1f, the largest float default among the zs_ tunables.
    /// </summary>
    float zs_xingfen_x_ = 0.1f;
    public bool zs_xingfen
    {
        get
        {
            if (zs_xingfen_ == 0)
            {
                // Key "强化技能[兴奋]", resolved once per instance.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[兴奋]"))
                {
                    zs_xingfen_ = 1;
                    return true;
                }
                else
                {
                    zs_xingfen_ = 2;
                    return false;
                }
            }
            else if (zs_xingfen_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float zs_xingfen_x
    {
        get { return zs_xingfen_x_; }
        set { zs_xingfen_x_ = value; }
    }
	//腐蚀
	int zs_fushi_;
    /// <summary>
    /// Int default 5. An int tunable sits among the float ones in this group, so callers mixing
    /// them get float arithmetic by implicit conversion.
    /// </summary>
    int zs_fushi_x_ = 5;
    public bool zs_fushi
    {
        get
        {
            if (zs_fushi_ == 0)
            {
                // Key "强化技能[腐蚀领域]". The string is longer than the property name suggests, and only
                // the string matters to the lookup.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[腐蚀领域]"))
                {
                    zs_fushi_ = 1;
                    return true;
                }
                else
                {
                    zs_fushi_ = 2;
                    return false;
                }
            }
            else if (zs_fushi_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int zs_fushi_x
    {
        get { return zs_fushi_x_; }
        set { zs_fushi_x_ = value; }
    }
	//辐射
	int zs_fushe_;
    /// <summary>
    /// Int default 5, equal to zs_fushi_x_ but in its own field.
    /// </summary>
    int zs_fushe_x_ = 5;
    public bool zs_fushe
    {
        get
        {
            if (zs_fushe_ == 0)
            {
                // Key "强化技能[辐射区域]", cached in zs_fushe_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[辐射区域]"))
                {
                    zs_fushe_ = 1;
                    return true;
                }
                else
                {
                    zs_fushe_ = 2;
                    return false;
                }
            }
            else if (zs_fushe_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int zs_fushe_x
    {
        get { return zs_fushe_x_; }
        set { zs_fushe_x_ = value; }
    }
	//所有
	int zs_suoyou_;

    /// <summary>
    /// Flag only, with no paired tunable. Its key is "强化技能[所有战术光环]", and it does not read or set
    /// the other zs_ flags.
    /// </summary>
    public bool zs_suoyou
    {
        get
        {
            if (zs_suoyou_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[所有战术光环]"))
                {
                    zs_suoyou_ = 1;
                    return true;
                }
                else
                {
                    zs_suoyou_ = 2;
                    return false;
                }
            }
            else if (zs_suoyou_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

	//强化
	int qh_gongji1_;
    /// <summary>
    /// Default 0.05f. Every qh_ tunable starts at 0.05f.
    /// </summary>
    float qh_gongji1_x_ = 0.05f;
    public bool qh_gongji1
    {
        get
        {
            if (qh_gongji1_ == 0)
            {
                // Key "技能强化[强化攻击]1", using the 技能强化 prefix with a trailing digit outside the
                // brackets.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[强化攻击]1"))
                {
                    qh_gongji1_ = 1;
                    return true;
                }
                else
                {
                    qh_gongji1_ = 2;
                    return false;
                }
            }
            else if (qh_gongji1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float qh_gongji1_x
    {
        get { return qh_gongji1_x_; }
        set { qh_gongji1_x_ = value; }
    }

    int qh_gongji2_;
    float qh_gongji2_x_ = 0.05f;
    public bool qh_gongji2
    {
        get
        {
            if (qh_gongji2_ == 0)
            {
                // Key "技能强化[强化攻击]2", cached apart from qh_gongji1_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[强化攻击]2"))
                {
                    qh_gongji2_ = 1;
                    return true;
                }
                else
                {
                    qh_gongji2_ = 2;
                    return false;
                }
            }
            else if (qh_gongji2_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float qh_gongji2_x
    {
        get { return qh_gongji2_x_; }
        set { qh_gongji2_x_ = value; }
    }
	//攻速
	int qh_gongsu1_;
    float qh_gongsu1_x_ = 0.05f;
    public bool qh_gongsu1
    {
        get
        {
            if (qh_gongsu1_ == 0)
            {
                // Key "技能强化[强化攻速]". It has no trailing digit although the property name ends in 1.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[强化攻速]"))
                {
                    qh_gongsu1_ = 1;
                    return true;
                }
                else
                {
                    qh_gongsu1_ = 2;
                    return false;
                }
            }
            else if (qh_gongsu1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float qh_gongsu1_x
    {
        get { return qh_gongsu1_x_; }
        set { qh_gongsu1_x_ = value; }
    }
	//范围
	int qh_fanwei1_;
    float qh_fanwei1_x_ = 0.05f;
    public bool qh_fanwei1
    {
        get
        {
            if (qh_fanwei1_ == 0)
            {
                // Key "技能强化[强化探测]". The bracketed text differs from the property's name, and this
                // string is what chaxun_xkj receives.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[强化探测]"))
                {
                    qh_fanwei1_ = 1;
                    return true;
                }
                else
                {
                    qh_fanwei1_ = 2;
                    return false;
                }
            }
            else if (qh_fanwei1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float qh_fanwei1_x
    {
        get { return qh_fanwei1_x_; }
        set { qh_fanwei1_x_ = value; }
    }
	//智慧
	int qh_zhihui1_;
    float qh_zhihui1_x_ = 0.05f;
    public bool qh_zhihui1
    {
        get
        {
            if (qh_zhihui1_ == 0)
            {
                // Key "技能强化[强化智慧]1", one of a pair with the 2 key below.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[强化智慧]1"))
                {
                    qh_zhihui1_ = 1;
                    return true;
                }
                else
                {
                    qh_zhihui1_ = 2;
                    return false;
                }
            }
            else if (qh_zhihui1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float qh_zhihui1_x
    {
        get { return qh_zhihui1_x_; }
        set { qh_zhihui1_x_ = value; }
    }

    int qh_zhihui2_;
    float qh_zhihui2_x_ = 0.05f;
    public bool qh_zhihui2
    {
        get
        {
            if (qh_zhihui2_ == 0)
            {
                // Key "技能强化[强化智慧]2", queried separately from qh_zhihui1.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[强化智慧]2"))
                {
                    qh_zhihui2_ = 1;
                    return true;
                }
                else
                {
                    qh_zhihui2_ = 2;
                    return false;
                }
            }
            else if (qh_zhihui2_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float qh_zhihui2_x
    {
        get { return qh_zhihui2_x_; }
        set { qh_zhihui2_x_ = value; }
    }
	//充能
	int qh_chongneng1_;
    float qh_chongneng1_x_ = 0.05f;
    public bool qh_chongneng1
    {
        get
        {
            if (qh_chongneng1_ == 0)
            {
                // Key "技能强化[充能强化]". The word order inside the brackets differs from the other qh_
                // keys, so it must be kept exactly as written.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("技能强化[充能强化]"))
                {
                    qh_chongneng1_ = 1;
                    return true;
                }
                else
                {
                    qh_chongneng1_ = 2;
                    return false;
                }
            }
            else if (qh_chongneng1_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float qh_chongneng1_x
    {
        get { return qh_chongneng1_x_; }
        set { qh_chongneng1_x_ = value; }
    }
    /// <summary>
    /// 电系强化
    /// </summary>
    //降低冷却
    int dian_lengque_;
    /// <summary>
    /// Default 0.8f, the only float default in the class above 0.6f.
    /// </summary>
    float dian_lengque_x_ = 0.8f;
    public bool dian_lengque
    {
        get
        {
            if (dian_lengque_ == 0)
            {
                // Key "电-降低冷却" has a different shape from the bracketed keys, with a hyphen and no
                // brackets, and it is passed exactly as written.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("电-降低冷却"))
                {
                    dian_lengque_ = 1;
                    return true;
                }
                else
                {
                    dian_lengque_ = 2;
                    return false;
                }
            }
            else if (dian_lengque_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float dian_lengque_x
    {
        get { return dian_lengque_x_; }
        set { dian_lengque_x_ = value; }
    }
	//电击
	int dian_jineng_;
    /// <summary>
    /// Default 0.2f for dian_jineng_x.
    /// </summary>
    float dian_jineng_x_ = 0.2f;
    public bool dian_jineng
    {
        get
        {
            if (dian_jineng_ == 0)
            {
                // Key "强化技能[电击、电疗、遭雷劈]". The enumeration comma characters are part of the string,
                // and one flag covers the whole key.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[电击、电疗、遭雷劈]"))
                {
                    dian_jineng_ = 1;
                    return true;
                }
                else
                {
                    dian_jineng_ = 2;
                    return false;
                }
            }
            else if (dian_jineng_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float dian_jineng_x
    {
        get { return dian_jineng_x_; }
        set { dian_jineng_x_ = value; }
    }
	//发电
	int fadian_;
    /// <summary>
    /// Default 0.3f for fadian_x.
    /// </summary>
    float fadian_x_ = 0.3f;
    public bool fadian
    {
        get
        {
            if (fadian_ == 0)
            {
                // Key "强化技能[发电]", cached in fadian_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[发电]"))
                {
                    fadian_ = 1;
                    return true;
                }
                else
                {
                    fadian_ = 2;
                    return false;
                }
            }
            else if (fadian_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public float fadian_x
    {
        get { return fadian_x_; }
        set { fadian_x_ = value; }
    }
	//电池
	int dianchi_;
    /// <summary>
    /// Int default 5 for dianchi_x.
    /// </summary>
    int dianchi_x_ = 5;
    public bool dianchi
    {
        get
        {
            if (dianchi_ == 0)
            {
                // Key "强化技能[电池]", resolved once and then served from dianchi_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("强化技能[电池]"))
                {
                    dianchi_ = 1;
                    return true;
                }
                else
                {
                    dianchi_ = 2;
                    return false;
                }
            }
            else if (dianchi_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int dianchi_x
    {
        get { return dianchi_x_; }
        set { dianchi_x_ = value; }
    }
    /// <summary>
    /// 属性强化
    /// </summary>
    //地属性
    int shuxing_di_;
    /// <summary>
    /// Int default 1. Every shuxing_ tunable starts at 1.
    /// </summary>
    int shuxing_di_x_ = 1;
    public bool shuxing_di
    {
        get
        {
            if (shuxing_di_ == 0)
            {
                // Key "属性强化-地". This group uses a hyphenated key with no brackets.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("属性强化-地"))
                {
                    shuxing_di_ = 1;
                    return true;
                }
                else
                {
                    shuxing_di_ = 2;
                    return false;
                }
            }
            else if (shuxing_di_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int shuxing_di_x
    {
        get { return shuxing_di_x_; }
        set { shuxing_di_x_ = value; }
    }
	//水
	int shuxing_shui_;
    int shuxing_shui_x_ = 1;
    public bool shuxing_shui
    {
        get
        {
            if (shuxing_shui_ == 0)
            {
                // Key "属性强化-水", a separate lookup from the other shuxing_ keys.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("属性强化-水"))
                {
                    shuxing_shui_ = 1;
                    return true;
                }
                else
                {
                    shuxing_shui_ = 2;
                    return false;
                }
            }
            else if (shuxing_shui_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int shuxing_shui_x
    {
        get { return shuxing_shui_x_; }
        set { shuxing_shui_x_ = value; }
    }
	//火
	int shuxing_huo_;
    int shuxing_huo_x_ = 1;
    public bool shuxing_huo
    {
        get
        {
            if (shuxing_huo_ == 0)
            {
                // Key "属性强化-火", cached in shuxing_huo_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("属性强化-火"))
                {
                    shuxing_huo_ = 1;
                    return true;
                }
                else
                {
                    shuxing_huo_ = 2;
                    return false;
                }
            }
            else if (shuxing_huo_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int shuxing_huo_x
    {
        get { return shuxing_huo_x_; }
        set { shuxing_huo_x_ = value; }
    }
	//风
	int shuxing_feng_;
    int shuxing_feng_x_ = 1;
    public bool shuxing_feng
    {
        get
        {
            if (shuxing_feng_ == 0)
            {
                // Key "属性强化-风", resolved once per instance.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("属性强化-风"))
                {
                    shuxing_feng_ = 1;
                    return true;
                }
                else
                {
                    shuxing_feng_ = 2;
                    return false;
                }
            }
            else if (shuxing_feng_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int shuxing_feng_x
    {
        get { return shuxing_feng_x_; }
        set { shuxing_feng_x_ = value; }
    }
	//针对
	int shuxing_zhenduei_;
    int shuxing_zhenduei_x_ = 1;
    public bool shuxing_zhenduei
    {
        get
        {
            if (shuxing_zhenduei_ == 0)
            {
                // Key "属性针对". It has no hyphen or suffix, unlike the other shuxing_ keys.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("属性针对"))
                {
                    shuxing_zhenduei_ = 1;
                    return true;
                }
                else
                {
                    shuxing_zhenduei_ = 2;
                    return false;
                }
            }
            else if (shuxing_zhenduei_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public int shuxing_zhenduei_x
    {
        get { return shuxing_zhenduei_x_; }
        set { shuxing_zhenduei_x_ = value; }
    }
    /// <summary>
    /// 星技
    /// </summary>
    int xj_xingbiao_;
    /// <summary>
    /// Flag only, with no tunable. Key "星技-星标", cached in xj_xingbiao_ the same way as the other
    /// flags.
    /// </summary>
    public bool xj_xingbiao
    {
        get
        {
            if (xj_xingbiao_ == 0)
            {
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("星技-星标"))
                {
                    xj_xingbiao_ = 1;
                    return true;
                }
                else
                {
                    xj_xingbiao_ = 2;
                    return false;
                }
            }
            else if (xj_xingbiao_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Marked private explicitly. The other cache fields have no modifier, which in a C# class also
    /// means private, so access is the same.
    /// </summary>
    private int xj_shouji_;
    public bool xj_shouji
    {
        get
        {
            if (xj_shouji_ == 0)
            {
                // Key "星技-首级", queried once on first read.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("星技-首级"))
                {
                    xj_shouji_ = 1;
                    return true;
                }
                else
                {
                    xj_shouji_ = 2;
                    return false;
                }
            }
            else if (xj_shouji_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    int xj_zhansha_;
    public bool xj_zhansha
    {
        get
        {
            if (xj_zhansha_ == 0)
            {
                // Key "星技-斩杀". Like the other xj_ flags, it has no paired number.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("星技-斩杀"))
                {
                    xj_zhansha_ = 1;
                    return true;
                }
                else
                {
                    xj_zhansha_ = 2;
                    return false;
                }
            }
            else if (xj_zhansha_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    int xj_youta_;
    public bool xj_youta
    {
        get
        {
            if (xj_youta_ == 0)
            {
                // Key "解锁分支-油塔". Its prefix differs from the 星技- keys around it, and only this
                // exact string is looked up.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("解锁分支-油塔"))
                {
                    xj_youta_ = 1;
                    return true;
                }
                else
                {
                    xj_youta_ = 2;
                    return false;
                }
            }
            else if (xj_youta_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    int xj_jisuzhadan_;
    public bool xj_jisuzhadan
    {
        get
        {
            if (xj_jisuzhadan_ == 0)
            {
                // Key "星技-集束炸弹", cached in xj_jisuzhadan_.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("星技-集束炸弹"))
                {
                    xj_jisuzhadan_ = 1;
                    return true;
                }
                else
                {
                    xj_jisuzhadan_ = 2;
                    return false;
                }
            }
            else if (xj_jisuzhadan_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    int xj_linghunshouge_;
    public bool xj_linghunshouge
    {
        get
        {
            if (xj_linghunshouge_ == 0)
            {
                // Key "星技-灵魂收割", resolved once per instance.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("星技-灵魂收割"))
                {
                    xj_linghunshouge_ = 1;
                    return true;
                }
                else
                {
                    xj_linghunshouge_ = 2;
                    return false;
                }
            }
            else if (xj_linghunshouge_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    int xj_xingyun_;
    public bool xj_xingyun
    {
        get
        {
            if (xj_xingyun_ == 0)
            {
                // Key "星技-幸运一击". The text after the hyphen differs from the property name, and
                // only the string is used.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("星技-幸运一击"))
                {
                    xj_xingyun_ = 1;
                    return true;
                }
                else
                {
                    xj_xingyun_ = 2;
                    return false;
                }
            }
            else if (xj_xingyun_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    int xj_dianciti_;
    public bool xj_dianciti
    {
        get
        {
            if (xj_dianciti_ == 0)
            {
                // Key "星技-电磁体". Like every flag here, the first read fixes the answer for the life
                // of the instance.
                if (TD_static.static_GAMEDATASAVE.chaxun_xkj("星技-电磁体"))
                {
                    xj_dianciti_ = 1;
                    return true;
                }
                else
                {
                    xj_dianciti_ = 2;
                    return false;
                }
            }
            else if (xj_dianciti_ == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
