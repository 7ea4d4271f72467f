/*
 * Builds the tooltip text for the skill held in now_JINENG. One large switch picks a text for each
 * skill. Many cases first compute a number from a tier base plus bonuses read from game_xkj,
 * TD_static lookups, GameData or tadata, and splice it into the string inside yellow rich-text
 * colour tags. Each research flag found on while a case is composed bumps a shared counter. After
 * the switch, that count becomes a red run of stars placed before the text. The method assigns no
 * field, so it can be called at any time, before or after xiaoguo has applied the skill.
 */
using UnityEngine;

public partial class JiNeng
{


	/// <summary>
	/// Returns the rich-text description of now_JINENG for this tower. Enum values with no case of
	/// their own get the default text. The result is rebuilt from live game_xkj and GameData values
	/// on every call, so a tooltip shows the current bonuses only if it is rebuilt after they
	/// change.
	/// </summary>
	public string get_jineng_miaoshu ()
	{
		// Counts the research flags that were on for the chosen case, one per flag checked. For
		// example, 强化暴击III with baojilv1 and baojish2 on ends at 2, and the text gets the prefix
		// "[★★]".
		int yijixing = 0;

		// dianshu and dianshu_2 carry the whole numbers shown in the text, and the two float
		// locals carry numbers with a fraction, such as 发电 rates or 老兵 multipliers. Each case sets
		// only the ones it uses, starting from these zero values.
		int dianshu = 0;
		float dianshu_f = 0;
		float dianshu_f_2 = 0;
		int dianshu_2 = 0;

		// Each case below assigns this. The one path that can leave it null is 星标 with tadata set
		// and a fenzhi outside 0 to 2. That path adds no star, so the method then returns null.
		string tes = null;



		// Cases that print a number in yellow compute it here with the same base that xiaoguo
		// passes to the effect helper, so a balance change needs editing in both switches to keep
		// tooltip and effect in step.
		switch (now_JINENG) {
		case jineng.星标:	
			// Without a tower (tadata null), both the bow half and the crossbow half of the text
			// are shown. With a tower, fenzhi chooses: 0 gives an empty string, 1 the crossbow
			// half, 2 the bow half.
			if (tadata == null) {
				tes = "★星标:\n(弓)攻击附带[星标],叠满5层[星标]变[星印].\n(弩)怪物有[星标]触发.再射一发子弹,[星标]-1.怪物有[星印].恢复1子弹,[星印]-1.";
			} else {
				switch (tadata.fenzhi) {
				case 0:
					tes = string.Empty;
					break;
				case 1:
					tes = "★星标:(弩)如怪物有[星标]触发.再射一发子弹,[星标]-1.如怪物有[星印].恢复1子弹,[星印]-1.";
					break;
				case 2:
					tes = "★星标:(弓)攻击附带[星标],叠满5层[星标]变[星印].";
					break;
				}
			}
			break;
		case jineng.首级:
			if (tadata != null) {
				// With a tower, the accumulated shouji_gongji is appended in yellow parentheses,
				// for example "(90)" after three triggers of 30 each. Without one, only the plain
				// text is shown.
				tes = "★首级:击杀老板额外获得30攻击力.\n<color=yellow>(" + tadata.shouji_gongji + ")</color>";
			} else {
				tes = "★首级:击杀老板额外获得30攻击力.";
			}
			break;
		case jineng.斩杀:
			// These texts hold fixed numbers that no variable feeds, so they need a hand edit
			// whenever the matching xiaoguo arguments change. For example, 斩杀 says 8% while
			// xiaoguo passes 0.04f, and 幸运一击 matches xingyun(10, 0.04f).
			tes = "★斩杀(特效):怪物血量小于8%直接秒杀.(转圈技能适用,效果只有一半)";
			break;
		case jineng.集束炸弹:
			tes = "★集束炸弹(前触):30%几率触发,额外攻击X个目标,并且消耗X弹药.(X=剩余子弹内随机数,最少2)";
			break;
		case jineng.灵魂收割:
			tes = "★灵魂收割:每击杀15个怪物,获得无限火力状态(无限子弹,攻速+100%)15秒.";
			break;
		case jineng.幸运一击:
			tes = "★幸运一击(特效):攻击有10%几率触发,造成4%最大生命值的真实伤害.(每个怪物只能触发一次)";
			break;
		case jineng.电磁体:
			tes = "★电磁体:攻击/技能附带[电磁体](层数为消耗电量.可叠加).怪物死亡时对周围范围(15)造成((攻击30%+智慧30%)*[电磁体]层数)魔法伤害";
			break;
		case jineng.装填1:
			// The 20/30/40 chances of the three 装填 tiers are the same numbers xiaoguo passes to
			// zhuangtian.
			tes = "装填1(后触):攻击有20%几率恢复1颗子弹.";
			break;
		case jineng.装填2:
			tes = "装填2(后触):攻击有30%几率恢复1颗子弹.";
			break;
		case jineng.装填3:
			tes = "装填3(后触):攻击有40%几率恢复1颗子弹.";
			break;
		case jineng.达姆1:
			// Tier bases are 3, 6 and 9. When damudan is on, damudan_x is added and one star
			// counted, so damudan_x = 2 shows "5%" for tier 1. xiaoguo passes this same sum to
			// tongji.
			dianshu = 3;
			if (game_xkj.damudan) {
				dianshu += game_xkj.damudan_x;
				yijixing++;
			}
			tes = "达姆弹1(特效):如果怪物护甲为负数，造成额外伤害(攻击力<color=yellow>" + dianshu + "%</color>*(护甲*-1))(护甲越少伤害越高).";
			break;
		case jineng.达姆2:
			dianshu = 6;
			if (game_xkj.damudan) {
				dianshu += game_xkj.damudan_x;
				yijixing++;
			}
			tes = "达姆弹2(特效):如果怪物护甲为负数，造成额外伤害(攻击力<color=yellow>" + dianshu + "%</color>*(护甲*-1))(护甲越少伤害越高).";
			break;
		case jineng.达姆3:
			dianshu = 9;
			if (game_xkj.damudan) {
				dianshu += game_xkj.damudan_x;
				yijixing++;
			}
			tes = "达姆弹3(特效):如果怪物护甲为负数，造成额外伤害(攻击力<color=yellow>" + dianshu + "%</color>*(护甲*-1))(护甲越少伤害越高).";
			break;



		case jineng.辐射区域1:
			// Base is 10 per tier plus two GH_GJ lookups by name. Each of the two game_xkj flags
			// then adds zs_fushe_x and a star. Example with GH_GJ returning 3 and 2 and both flags
			// off: 10 + 3 + 2 = 15.
			dianshu = 10 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("辐射强化");
			if (game_xkj.zs_fushe) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}

			// The computed reduction appears in yellow. The other five 辐射区域 tiers differ only in
			// their base (20 to 60) and the tier digit in the text.
			tes = "辐射区域1(敌):降低附近敌人<color=yellow>" + dianshu + "</color>魔抗.";
			break;
		case jineng.辐射区域2:
			// Same steps as tier 1 with base 20, so the same inputs give 25.
			dianshu = 20 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("辐射强化");
			if (game_xkj.zs_fushe) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}

			tes = "辐射区域2(敌):降低附近敌人<color=yellow>" + dianshu + "</color>魔抗.";
			break;
		case jineng.辐射区域3:
			// Base 30. Every tier adds identical bonuses, so the gap between tiers is always 10.
			dianshu = 30 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("辐射强化");
			if (game_xkj.zs_fushe) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}

			tes = "辐射区域3(敌):降低附近敌人<color=yellow>" + dianshu + "</color>魔抗.";
			break;
		case jineng.辐射区域4:
			// Base 40, with the same bonus terms as the lower tiers.
			dianshu = 40 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("辐射强化");
			if (game_xkj.zs_fushe) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}

			tes = "辐射区域4(敌):降低附近敌人<color=yellow>" + dianshu + "</color>魔抗.";
			break;
		case jineng.辐射区域5:
			// Base 50, with the same bonus terms as the lower tiers.
			dianshu = 50 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("辐射强化");
			if (game_xkj.zs_fushe) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}

			tes = "辐射区域5(敌):降低附近敌人<color=yellow>" + dianshu + "</color>魔抗.";
			break;
		case jineng.辐射区域6:
			// Base 60, the top tier. xiaoguo passes only 60 to jineng_xiaoguo_jianmo for it.
			dianshu = 60 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("辐射强化");
			if (game_xkj.zs_fushe) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushe_x;
				yijixing++;
			}

			tes = "辐射区域6(敌):降低附近敌人<color=yellow>" + dianshu + "</color>魔抗.";
			break;



		case jineng.腐蚀领域1:
			// Mirrors 辐射区域 but reads the 腐蚀强化 lookup and the zs_fushi flag and bonus. The result
			// is the armour reduction instead of magic resist. Example: GH_GJ 0 and 4, zs_fushi on
			// with zs_fushi_x 5 gives 10 + 4 + 5 = 19 and one star.
			dianshu = 10 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("腐蚀强化");
			if (game_xkj.zs_fushi) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}

			tes = "腐蚀领域1(敌):降低附近敌人<color=yellow>" + dianshu + "</color>护甲.";
			break;
		case jineng.腐蚀领域2:
			// Base 20, with the same terms as tier 1.
			dianshu = 20 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("腐蚀强化");
			if (game_xkj.zs_fushi) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}

			tes = "腐蚀领域2(敌):降低附近敌人<color=yellow>" + dianshu + "</color>护甲.";
			break;
		case jineng.腐蚀领域3:
			// Base 30, with the same terms as tier 1.
			dianshu = 30 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("腐蚀强化");
			if (game_xkj.zs_fushi) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}

			tes = "腐蚀领域3(敌):降低附近敌人<color=yellow>" + dianshu + "</color>护甲.";
			break;
		case jineng.腐蚀领域4:
			// Base 40, with the same terms as tier 1.
			dianshu = 40 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("腐蚀强化");
			if (game_xkj.zs_fushi) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}

			tes = "腐蚀领域4(敌):降低附近敌人<color=yellow>" + dianshu + "</color>护甲.";
			break;
		case jineng.腐蚀领域5:
			// Base 50, with the same terms as tier 1.
			dianshu = 50 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("腐蚀强化");
			if (game_xkj.zs_fushi) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}

			tes = "腐蚀领域5(敌):降低附近敌人<color=yellow>" + dianshu + "</color>护甲.";
			break;
		case jineng.腐蚀领域6:
			// Base 60, the top tier. xiaoguo passes only 60 to jineng_xiaoguo_jianfang.
			dianshu = 60 + TD_static.GH_GJ ("全能战术强化") + TD_static.GH_GJ ("腐蚀强化");
			if (game_xkj.zs_fushi) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += game_xkj.zs_fushi_x;
				yijixing++;
			}

			tes = "腐蚀领域6(敌):降低附近敌人<color=yellow>" + dianshu + "</color>护甲.";
			break;


		case jineng.动能1:
			// The fixed 5/10/15 chances are the values xiaoguo passes to dongneng.
			tes = "动能1(前触):攻击有5%几率生产1电量.";
			break;
		case jineng.动能2:
			tes = "动能2(前触):攻击有10%几率生产1电量.";
			break;
		case jineng.动能3:
			tes = "动能3(前触):攻击有15%几率生产1电量.";
			break;


		case jineng.触电:
			// Keji("电-特殊强化") * 30 is evaluated before the string concatenation, because * binds
			// tighter than +, so the product is printed. A Keji value of 2 shows "60%".
			tes = "触电：对有(寒冰、冻结)状态的怪物造成额外伤害<color=yellow>((攻击+智慧)*" + TD_static.Keji ("电-特殊强化") * 30 + "%)</color>.";
			break;
		case jineng.电磁:
			// Same pattern with a factor of 20: a Keji value of 3 shows "60%" as the extra damage
			// taken.
			tes = "电磁：被(电疗、被雷劈)击中的怪物造成[电磁]效果.[电磁]:受到伤害增加<color=yellow>(" + TD_static.Keji ("电-终极技能") * 20 + "%)</color>伤害,怪物移动速度增加50%，持续10秒.";
			break;
		case jineng.充能强化1:
			// The bonus is a fraction scaled to percent and truncated to int. With qh_chongneng1_x
			// 0.25, tier 1 shows 5 + 25 = 30%. This family counts no star.
			dianshu = 5;
			if (game_xkj.qh_chongneng1) {
				dianshu += (int)(game_xkj.qh_chongneng1_x * 100f);
			}
			tes = "充能强化：加快(充能/换弹/回复)速度<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.充能强化2:
			// Base 10, with the same qh_chongneng1 bonus as tier 1.
			dianshu = 10;
			if (game_xkj.qh_chongneng1) {
				dianshu += (int)(game_xkj.qh_chongneng1_x * 100f);
			}
			tes = "充能强化：加快(充能/换弹/回复)速度<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.充能强化3:
			// Base 15, with the same qh_chongneng1 bonus as tier 1.
			dianshu = 15;
			if (game_xkj.qh_chongneng1) {
				dianshu += (int)(game_xkj.qh_chongneng1_x * 100f);
			}
			tes = "充能强化：加快(充能/换弹/回复)速度<color=yellow>" + dianshu + "%</color>";
			break;



		case jineng.警衔1:
			// Here the research bonus lowers the number of kills needed instead of raising it.
			// With jingxian_x 3, tier 1 reads "every 7 kills". Nothing in this method clamps the
			// result, so a bonus of 10 or more prints 0 or less. xiaoguo passes the same
			// difference to jineng_jingxian.
			dianshu = 10;
			if (game_xkj.jingxian) {
				dianshu -= game_xkj.jingxian_x;
				yijixing++;
			}

			tes = "警衔1：每击败<color=yellow>" + dianshu + "</color>个怪物,奖励1点升级点";
			break;
		case jineng.警衔2:
			// Base 8, with the same subtraction as tier 1.
			dianshu = 8;
			if (game_xkj.jingxian) {
				dianshu -= game_xkj.jingxian_x;
				yijixing++;
			}

			tes = "警衔2：每击败<color=yellow>" + dianshu + "</color>个怪物,奖励1点升级点";
			break;
		case jineng.警衔3:
			// Base 6, with the same subtraction as tier 1.
			dianshu = 6;
			if (game_xkj.jingxian) {
				dianshu -= game_xkj.jingxian_x;
				yijixing++;
			}

			tes = "警衔3：每击败<color=yellow>" + dianshu + "</color>个怪物,奖励1点升级点";
			break;


		case jineng.遭雷劈1:
			// The interval is scaled, not added to: 20 seconds times dian_lengque_x, truncated, so
			// 0.8 gives 16. The damage percent 700 is scaled by (1 + dian_jineng_x), so 0.5 gives
			// 1050. Each flag counts its own star.
			dianshu = 20;
			if (game_xkj.dian_lengque) {
				dianshu = (int)(dianshu * game_xkj.dian_lengque_x);
				yijixing++;
			}
			dianshu_2 = 700;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			// The drain is wrapped in parentheses so 20 + Keji is added as numbers before joining
			// the string. Without them, a Keji of 5 would print "205" instead of "25".
			tes = "遭雷劈1(限时)：每<color=yellow>" + dianshu + "秒</color>对范围内血量最高怪物造成[<color=yellow>(攻击" + dianshu_2 + "%+智慧" + dianshu_2 + "%)</color>*(1+消耗电量)]魔法伤害,将怪物转换火属性.消耗最大电量" + (20 + (TD_static.Keji ("电-超负荷") )) + "%";

			break;
		case jineng.遭雷劈2:
			// Tier 2 shortens the base interval to 18 seconds and raises the drain base to 25%.
			dianshu = 18;
			if (game_xkj.dian_lengque) {
				dianshu = (int)(dianshu * game_xkj.dian_lengque_x);
				yijixing++;
			}
			dianshu_2 = 700;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			tes = "遭雷劈2(限时)：每<color=yellow>" + dianshu + "秒</color>对范围内血量最高怪物造成[<color=yellow>(攻击" + dianshu_2 + "%+智慧" + dianshu_2 + "%)</color>*(1+消耗电量)]魔法伤害,将怪物转换火属性.消耗最大电量" + (25 + (TD_static.Keji ("电-超负荷") )) + "%";
			break;
		case jineng.遭雷劈3:
			// Tier 3 uses 16 seconds and a drain base of 30%. xiaoguo passes (16, 0.3f) to
			// jineng_zaoleipi.
			dianshu = 16;
			if (game_xkj.dian_lengque) {
				dianshu = (int)(dianshu * game_xkj.dian_lengque_x);
				yijixing++;
			}
			dianshu_2 = 700;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;


			}
			tes = "遭雷劈3(限时)：每<color=yellow>" + dianshu + "秒</color>对范围内血量最高怪物造成[<color=yellow>(攻击" + dianshu_2 + "%+智慧" + dianshu_2 + "%)</color>*(1+消耗电量)]魔法伤害,将怪物转换火属性.消耗最大电量" + (30 + (TD_static.Keji ("电-超负荷") )) + "%";
			break;





		case jineng.电击1:   
			// Only the attack share is scaled by dian_jineng, from 400 to 400 × (1 + x) truncated.
			// The skill share stays at a fixed 100%.
			dianshu_2 = 400;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			// The cost is 2 plus half the Keji value. C# truncates that division when Keji yields
			// an integer, so 5 gives 2 + 2 = 4. The bounce counts 2/3/4 match jineng_dianji's
			// first argument.
			tes = "电击1(特效)：弹射2个目标,并额外造成[(<color=yellow>攻击" + dianshu_2 + "%</color>+智慧100%)*(1+消耗电量*20%)]魔法伤害.消耗" + (2 + (TD_static.Keji ("电-超负荷") / 2)) + "电量.";
			break;
		case jineng.电击2:
			dianshu_2 = 400;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			// Three bounces, with a base cost of 3 plus half of Keji.
			tes = "电击2(特效)：弹射3个目标,并额外造成[(<color=yellow>攻击" + dianshu_2 + "%</color>+智慧100%)*(1+消耗电量*20%)]魔法伤害.消耗" + (3 + (TD_static.Keji ("电-超负荷") / 2)) + "电量.";
			break;
		case jineng.电击3:
			dianshu_2 = 400;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			// Four bounces, with a base cost of 4 plus half of Keji.
			tes = "电击3(特效)：弹射4个目标,并额外造成[(<color=yellow>攻击" + dianshu_2 + "%</color>+智慧100%)*(1+消耗电量*20%)]魔法伤害.消耗" + (4 + (TD_static.Keji ("电-超负荷") / 2)) + "电量.";
			break;



		case jineng.电疗1:
			// The interval shrinks by tier (8, 7, 6 seconds) and is scaled by dian_lengque_x like
			// 遭雷劈. This drain is a share of the current charge, not the maximum: 10 + Keji percent
			// at tier 1.
			dianshu = 8;
			if (game_xkj.dian_lengque) {
				dianshu = (int)(dianshu * game_xkj.dian_lengque_x);
				yijixing++;
			}
			dianshu_2 = 400;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			tes = "电疗1(限时)：每<color=yellow>" + dianshu + "秒</color>对目标范围(10)造成[(攻击+<color=yellow>智慧" + dianshu_2 + "%</color>)*(1+消耗电量*0.2)]魔法伤害,并将怪物护甲与魔抗值对调.消耗当前电量" + (10 + (TD_static.Keji ("电-超负荷") )) + "%.";
			break;
		case jineng.电疗2:
			// Tier 2 uses a 7 second base and a drain base of 15%.
			dianshu = 7;
			if (game_xkj.dian_lengque) {
				dianshu = (int)(dianshu * game_xkj.dian_lengque_x);
				yijixing++;
			}
			dianshu_2 = 400;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			tes = "电疗2(限时)：每<color=yellow>" + dianshu + "秒</color>对目标范围(10)造成[(攻击+<color=yellow>智慧" + dianshu_2 + "%</color>)*(1+消耗电量*0.2)]魔法伤害,并将怪物护甲与魔抗值对调.消耗当前电量" + (15 + (TD_static.Keji ("电-超负荷") )) + "%.";
			break;
		case jineng.电疗3:
			// Tier 3 uses a 6 second base and a drain base of 20%. xiaoguo passes (6, 0.2f).
			dianshu = 6;
			if (game_xkj.dian_lengque) {
				dianshu = (int)(dianshu * game_xkj.dian_lengque_x);
				yijixing++;
			}
			dianshu_2 = 400;
			if (game_xkj.dian_jineng) {
				dianshu_2 = (int)(dianshu_2 * (1f + game_xkj.dian_jineng_x));
				yijixing++;
			}
			tes = "电疗3(限时)：每<color=yellow>" + dianshu + "秒</color>对目标范围(10)造成[(攻击+<color=yellow>智慧" + dianshu_2 + "%</color>)*(1+消耗电量*0.2)]魔法伤害,并将怪物护甲与魔抗值对调.消耗当前电量" + (20 + (TD_static.Keji ("电-超负荷") )) + "%.";
			break;




		case jineng.发电1:
			// A per-second rate in float. fadian_x is added directly, and the sum is printed with
			// the float's default formatting, so fractional digits appear as they are.
			dianshu_f = 0.3f;
			if (game_xkj.fadian) {
				dianshu_f += game_xkj.fadian_x;
				yijixing++;
			}
			tes = "发电1：每秒发电量<color=yellow>" + dianshu_f + "</color>";
			break;

		case jineng.发电2:
			// Tier rates are 0.3, 0.6, 1.1, 1.4, 1.8 and 2.2, the same values xiaoguo passes to
			// jineng_fadian.
			dianshu_f = 0.6f;
			if (game_xkj.fadian) {
				dianshu_f += game_xkj.fadian_x;
				yijixing++;
			}
			tes = "发电2：每秒发电量<color=yellow>" + dianshu_f + "</color>";
			break;

		case jineng.发电3:
			dianshu_f = 1.1f;
			if (game_xkj.fadian) {
				dianshu_f += game_xkj.fadian_x;
				yijixing++;
			}
			tes = "发电3：每秒发电量<color=yellow>" + dianshu_f + "</color>";
			break;

		case jineng.发电4:
			dianshu_f = 1.4f;
			if (game_xkj.fadian) {
				dianshu_f += game_xkj.fadian_x;
				yijixing++;
			}
			tes = "发电4：每秒发电量<color=yellow>" + dianshu_f + "</color>";
			break;

		case jineng.发电5:
			dianshu_f = 1.8f;
			if (game_xkj.fadian) {
				dianshu_f += game_xkj.fadian_x;
				yijixing++;
			}
			tes = "发电5：每秒发电量<color=yellow>" + dianshu_f + "</color>";
			break;

		case jineng.发电6:
			dianshu_f = 2.2f;
			if (game_xkj.fadian) {
				dianshu_f += game_xkj.fadian_x;
				yijixing++;
			}
			tes = "发电6：每秒发电量<color=yellow>" + dianshu_f + "</color>";
			break;




		case jineng.电池1:
			// Capacity bases are 10, 20, 30, 40, 55 and 65. dianchi_x is added as a whole number
			// with one star, so dianchi_x 5 makes tier 5 read 60.
			dianshu = 10;
			if (game_xkj.dianchi) {
				dianshu += game_xkj.dianchi_x;
				yijixing++;
			}
			tes = "电池1：增加最大蓄电量<color=yellow>" + dianshu + "</color>";
			break;
		case jineng.电池2:
			dianshu = 20;
			if (game_xkj.dianchi) {
				dianshu += game_xkj.dianchi_x;
				yijixing++;
			}
			tes = "电池2：增加最大蓄电量<color=yellow>" + dianshu + "</color>";
			break;
		case jineng.电池3:
			dianshu = 30;
			if (game_xkj.dianchi) {
				dianshu += game_xkj.dianchi_x;
				yijixing++;
			}
			tes = "电池3：增加最大蓄电量<color=yellow>" + dianshu + "</color>";
			break;
		case jineng.电池4:
			dianshu = 40;
			if (game_xkj.dianchi) {
				dianshu += game_xkj.dianchi_x;
				yijixing++;
			}
			tes = "电池4：增加最大蓄电量<color=yellow>" + dianshu + "</color>";
			break;
		case jineng.电池5:
			dianshu = 55;
			if (game_xkj.dianchi) {
				dianshu += game_xkj.dianchi_x;
				yijixing++;
			}
			tes = "电池5：增加最大蓄电量<color=yellow>" + dianshu + "</color>";
			break;
		case jineng.电池6:
			dianshu = 65;
			if (game_xkj.dianchi) {
				dianshu += game_xkj.dianchi_x;
				yijixing++;
			}
			tes = "电池6：增加最大蓄电量<color=yellow>" + dianshu + "</color>";
			break;


		case jineng.迅速填充:
			// Each 终极 text reads TD_static.ZhongJi for its own TA_FL class. The numbers therefore
			// follow that class's current value, and xiaoguo passes nothing for these.
			tes = "终极-迅速填充(全):所有塔提升,换弹速度<color=yellow>" + TD_static.ZhongJi (TA_FL.弓) + "%</color>.";
			break;
		case jineng.火力全开:
			// The current bonus comes from this tower's hlqk_bs × 100, truncated when printed, so
			// 1.25 shows "(现:125%)". Without a tower it shows 0.
			if (tadata != null) {
				dianshu_f = tadata.hlqk_bs * 100f;
			} else {
				dianshu_f = 0;
			}
			// The per-kill rate is ZhongJi / 100f. A ZhongJi of 50 prints "0.5%".
			tes = "终极-火力全开:增加暴击伤害<color=yellow>(杀怪数*" + TD_static.ZhongJi (TA_FL.枪) / 100f + "%)</color>(狙击效果翻倍).(现:" + (int)(dianshu_f) + "%)";
			break;
		case jineng.背水一战:
			// Both numbers are products computed before concatenation. With ZhongJi 2 and nowGuai
			// 7, the text shows "20" per monster and "(现+140)". The current value uses the global
			// monster count, so it is the same for every tower.
			tes = "终极-背水一战:场上每有1只怪物,增加攻击力<color=yellow>" + 10 * TD_static.ZhongJi (TA_FL.近战) + "</color>(现+" + GameData.gamedata.nowGuai * 10 * TD_static.ZhongJi (TA_FL.近战) + ")";
			break;

		case jineng.液体腐蚀:
			// Both formulas are evaluated in parentheses as floats. ZhongJi 5 gives 0.1 × 5 + 0.5
			// = 1 resist per second over 2 + 2.5 = 4.5 seconds.
			tes = "终极-液体腐蚀(特效):攻击附带腐蚀.每秒减少魔抗<color=yellow>" + (0.1f * TD_static.ZhongJi (TA_FL.喷射) + 0.5f) + "</color>,持续(<color=yellow>" + (2f + 0.5f * TD_static.ZhongJi (TA_FL.喷射)) + "</color>)秒.";
			break;

		case jineng.弹药仓库:
			// Doubled ZhongJi, so a value of 10 shows "20%".
			tes = "终极-弹药仓库(全):所有塔提升,最大弹仓(<color=yellow>" + (2 * TD_static.ZhongJi (TA_FL.炸弹)) + "%</color>)";
			break;

		case jineng.超越极限:
			// 0.4 is a double, so the product is a double: ZhongJi 5 prints "2" and ZhongJi 3
			// prints "1.2".
			tes = "终极-超越极限(全):所有塔提升,最大等级<color=yellow>" + (0.4 * (TD_static.ZhongJi (TA_FL.能量))) + "</color>";
			break;

		case jineng.恭喜发财:
			// The trigger chance is the raw ZhongJi value for the 资源 class.
			tes = "终极-恭喜发财(触前):攻击有<color=yellow>" + TD_static.ZhongJi (TA_FL.资源) + "%</color>几率触发,对怪物造成(铜币数量30%)真实伤害,每有1个剩余子弹伤害加20%,并且让怪物携带铜币+2.";
			break;






		case jineng.风元素1:
			// The fixed chances, skill ratios and lifetimes in these texts are the arguments
			// xiaoguo passes to jineng_fengyuansu, for example 10, 1.3f and 30 for tier 1.
			tes = "风元素1(特效):触发特效有10%几率发动.召唤风元素(物理攻击=智慧130%/强化暴击5/破甲6),风元素30秒后消失.";
			break;
		case jineng.风元素2:
			tes = "风元素2(特效):触发特效有15%几率发动.召唤风元素(物理攻击=智慧140%/强化暴击5/破甲6),风元素35秒后消失.";
			break;
		case jineng.风元素3:
			tes = "风元素3(特效):触发特效有20%几率发动.召唤风元素(物理攻击=智慧150%/强化暴击5/破甲6),风元素40秒后消失.";
			break;

		case jineng.水元素1:
			// 10/20/30 chance, 70–90% ratio and 20–30 second lifetimes match the
			// jineng_shueiyuansu arguments.
			tes = "水元素1(击前):触发特效有10%几率发动.召唤水元素(物理攻击=智慧70%/溅射5/寒冰III),水元素20秒后消失.";
			break;
		case jineng.水元素2:
			tes = "水元素2(击前):触发特效有20%几率发动.召唤水元素(物理攻击=智慧80%/溅射5/寒冰III),水元素25秒后消失.";
			break;
		case jineng.水元素3:
			tes = "水元素3(击前):触发特效有30%几率发动.召唤水元素(物理攻击=智慧90%/溅射5/寒冰III),水元素30秒后消失.";
			break;

		case jineng.火元素1:
			// xiaoguo passes 100 as the chance here, so every hit applies it. The burn ratio
			// (10/15/20%) is the last argument.
			tes = "火元素1(特效):怪物附加火元素,每秒造成魔法伤害(智慧10%)直到击败怪物.后召唤火元素(物理攻击=智慧10%/溅射10),10秒后消失.";
			break;
		case jineng.火元素2:
			tes = "火元素2(特效):怪物附加火元素,每秒造成魔法伤害(智慧15%)直到击败怪物.后召唤火元素(物理攻击=智慧20%/溅射10),15秒后消失.";
			break;
		case jineng.火元素3:
			tes = "火元素3(特效):怪物附加火元素,每秒造成魔法伤害(智慧20%)直到击败怪物.后召唤火元素(物理攻击=智慧30%/溅射10),20秒后消失.";
			break;

		case jineng.土元素1:
			// These texts list one, two and three helpers with their attack speeds.
			tes = "土元素1(召唤):召唤元素球助手*1.(物理攻击=智慧100%,攻速1.5).";
			break;
		case jineng.土元素2:
			tes = "土元素2(召唤):召唤元素球助手*2.(物理攻击=智慧100%,攻速1.5/2).";
			break;
		case jineng.土元素3:
			tes = "土元素3(召唤):召唤元素球助手*3.(物理攻击=智慧100%,攻速1.5/2/2.5).";
			break;











		case jineng.撕裂1:
			// The percent bonus comes from a fraction scaled by 100 and truncated. With silie_x
			// 0.2, tier 1 reads 70%, while xiaoguo passes the unscaled 0.5 + 0.2 = 0.7.
			dianshu = 50;
			if (game_xkj.silie) {
				dianshu += (int)(game_xkj.silie_x * 100f);
				yijixing++;
			}

			tes = "撕裂1(特效):攻击额外造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;
		case jineng.撕裂2:
			// Base 60, with the same silie bonus as tier 1.
			dianshu = 60;
			if (game_xkj.silie) {
				dianshu += (int)(game_xkj.silie_x * 100f);
				yijixing++;
			}
			tes = "撕裂2(特效):攻击额外造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;
		case jineng.撕裂3:
			// Base 70, with the same silie bonus as tier 1.
			dianshu = 70;
			if (game_xkj.silie) {
				dianshu += (int)(game_xkj.silie_x * 100f);
				yijixing++;
			}
			tes = "撕裂3(特效):攻击额外造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;







		case jineng.冻结1:
			// Bases 80, 130 and 180 correspond to 0.8f, 1.3f and 1.8f in xiaoguo, plus dongjie_x
			// when on.
			dianshu = 80;
			if (game_xkj.dongjie) {
				dianshu += (int)(game_xkj.dongjie_x * 100f);
				yijixing++;
			}

			tes = "冻结1(特效):攻击附带冻结效果.冻结9层时将怪物眩晕2秒,并且造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;
		case jineng.冻结2:
			dianshu = 130;
			if (game_xkj.dongjie) {
				dianshu += (int)(game_xkj.dongjie_x * 100f);
				yijixing++;
			}
			tes = "冻结2(特效):攻击附带冻结效果.冻结9层时将怪物眩晕2秒,并且造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;
		case jineng.冻结3:
			dianshu = 180;
			if (game_xkj.dongjie) {
				dianshu += (int)(game_xkj.dongjie_x * 100f);
				yijixing++;
			}
			tes = "冻结3(特效):攻击附带冻结效果.冻结9层时将怪物眩晕2秒,并且造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;






		case jineng.火焰献祭1:
			// The damage bases 70/90/110 and the chances 10/15/20 are both passed to
			// jineng_huoyanxianji. Only the damage gets the xianji bonus.
			dianshu = 70;
			if (game_xkj.xianji) {
				dianshu += (int)(game_xkj.xianji_x * 100f);
				yijixing++;
			}

			tes = "火焰献祭1(前触):攻击有10%发动.火焰献祭范围内(10)的怪物,持续(10秒)造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;
		case jineng.火焰献祭2:
			dianshu = 90;
			if (game_xkj.xianji) {
				dianshu += (int)(game_xkj.xianji_x * 100f);
				yijixing++;
			}
			tes = "火焰献祭2(前触):攻击有15%发动.火焰献祭范围内(10)的怪物,持续(10秒)造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;
		case jineng.火焰献祭3:
			dianshu = 110;
			if (game_xkj.xianji) {
				dianshu += (int)(game_xkj.xianji_x * 100f);
				yijixing++;
			}
			tes = "火焰献祭3(前触):攻击有20%发动.火焰献祭范围内(10)的怪物,持续(10秒)造成真实伤害<color=yellow>(智慧" + dianshu + "%)</color>.并且额外造成魔法伤害,每层伤口+1%.";
			break;






		case jineng.土豪1:
			// Cost, duration and cooldown here (500 coins, 1 and 3 minutes) match jineng_tuhao(60,
			// 180, 500, 0.3f), with time in seconds.
			tes = "土豪1(主动)：使用500铜币,范围内友军增加(30%+(每40智慧+1%))总攻击、总智慧.持续1分钟,冷却3分钟.";
			break;
		case jineng.土豪2:
			tes = "土豪2(主动)：使用1000铜币,范围内友军增加(40%+(每40智慧+1%))总攻击、总智慧.持续2分钟,冷却4分钟.";
			break;
		case jineng.土豪3:
			tes = "土豪3(主动)：使用1500铜币,范围内友军增加(50%+(每40智慧+1%))总攻击、总智慧.持续3分钟,冷却5分钟.";
			break;






		case jineng.获取1:
			// Here the research flag changes no number. It appends a red "+1" and a star to the
			// otherwise fixed text.
			tes = "获取1(击触):每次攻击有5%几率,获取怪物身上铜币115%+(每35智慧+1%)";

			if (game_xkj.huoqu) {
				tes += "<color=red>+1</color>";
				yijixing++;
			}
			break;

		case jineng.获取2:
			tes = "获取2(击触):每次攻击有7%几率,获取怪物身上铜币125%+(每35智慧+1%)";

			if (game_xkj.huoqu) {
				tes += "<color=red>+1</color>";
				yijixing++;
			}
			break;

		case jineng.获取3:
			tes = "获取3(击触):每次攻击有9%几率,获取怪物身上铜币135%+(每35智慧+1%)";

			if (game_xkj.huoqu) {
				tes += "<color=red>+1</color>";
				yijixing++;
			}
			break;






		case jineng.乾坤1:
			// The 乾坤 texts are fixed. The on/off state they describe is BOOL, toggled by zhudong.
			tes = "乾坤1(主动):(关)地属性。(开)水属性,每击中敌人用1铜币。总攻击力增加150%。";
			break;
		case jineng.乾坤2:
			tes = "乾坤2(主动):(关)地属性。(开)水属性,每击中敌人用1铜币。总攻击力增加250%,并且获得【多重箭+1】。";
			break;
		case jineng.乾坤3:
			tes = "乾坤3(主动):(关)地属性。(开)水属性,每击中敌人用1铜币。总攻击力增加350%,并且获得【多重箭+1】【弹射+1】。";
			break;






		case jineng.利息1:
			dianshu = 800;
			if (game_xkj.lixi) {
				// The base cap of 800 is the same for all three tiers.
				dianshu += game_xkj.lixi_x;
				yijixing++;
			}
			// The per-wave percentages 0.3/0.6/1 correspond to the fractions 0.003, 0.006 and 0.01
			// passed to jineng_lixi.
			tes = "利息1:每波增加铜币.(当前铜币0.3%)(最高5%,<color=yellow>" + dianshu + "铜币</color>)";
			break;
		case jineng.利息2:
			dianshu = 800;
			if (game_xkj.lixi) {
				dianshu += game_xkj.lixi_x;
				yijixing++;
			}
			tes = "利息2:每波增铜币.(当前铜币0.6%)(最高5%,<color=yellow>" + dianshu + "铜币</color>)";
			break;
		case jineng.利息3:
			dianshu = 800;
			if (game_xkj.lixi) {
				dianshu += game_xkj.lixi_x;
				yijixing++;
			}
			tes = "利息3:每波增加铜币.(当前铜币1%)(最高5%,<color=yellow>" + dianshu + "铜币</color>)";
			break;






		case jineng.加速补偿:
			// The three speed steps and their bonuses are fixed text with no variable part.
			tes = "加速补偿：加速X2+10%基础智慧、加速X3+20%基础智慧、加速X4+30%基础智慧";
			break;





		case jineng.伤口1:
			// The wound counts per hit are 1, 1 and 2. The tiers differ in the damage ratios,
			// which are the two float arguments to jineng_xiaoguo_shang.
			dianshu = 1;
			if (game_xkj.shangkou) {
				dianshu += game_xkj.shangkou_x;
				yijixing++;
			}
			tes = "伤口1：每次攻击造成<color=yellow>" + dianshu + "</color>个伤口,并且造成(攻击15%)+(智慧20%)物理伤害(每层伤口+1%伤害).";
			break;
		case jineng.伤口2:
			dianshu = 1;
			if (game_xkj.shangkou) {
				dianshu += game_xkj.shangkou_x;
				yijixing++;
			}
			tes = "伤口2：每次攻击造成<color=yellow>" + dianshu + "</color>个伤口,并且造成(攻击20%)+(智慧25%)物理伤害(每层伤口+1%伤害).";
			break;
		case jineng.伤口3:
			dianshu = 2;
			if (game_xkj.shangkou) {
				dianshu += game_xkj.shangkou_x;
				yijixing++;
			}
			tes = "伤口3：每次攻击造成<color=yellow>" + dianshu + "</color>个伤口,并且造成(攻击25%)+(智慧30%)物理伤害(每层伤口+1%伤害).";
			break;









		case jineng.强化暴击I:
			dianshu = 5;
			if (game_xkj.baojilv1) {
				dianshu += game_xkj.baojilv1_x;
				yijixing++;
			}
			if (game_xkj.baojilv2) {
				dianshu += game_xkj.baojilv2_x;
				yijixing++;
			}
			dianshu_2 = 50;
			if (game_xkj.baojish1) {
				dianshu_2 += (int)(game_xkj.baojish1_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish2) {
				dianshu_2 += (int)(game_xkj.baojish2_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish3) {
				dianshu_2 += (int)(game_xkj.baojish3_x * 100f);
				yijixing++;
			}

			tes = "强化暴击：暴击率+<color=yellow>" + dianshu + "%</color>，暴击伤害+<color=yellow>" + dianshu_2 + "%</color>";


			break;
		case jineng.强化暴击II:
			// Tier II starts from 10% rate and 100% damage.
			dianshu = 10;
			if (game_xkj.baojilv1) {
				dianshu += game_xkj.baojilv1_x;
				yijixing++;
			}
			if (game_xkj.baojilv2) {
				dianshu += game_xkj.baojilv2_x;
				yijixing++;
			}

			dianshu_2 = 100;
			if (game_xkj.baojish1) {
				dianshu_2 += (int)(game_xkj.baojish1_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish2) {
				dianshu_2 += (int)(game_xkj.baojish2_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish3) {
				dianshu_2 += (int)(game_xkj.baojish3_x * 100f);
				yijixing++;
			}

			tes = "强化暴击：暴击率+<color=yellow>" + dianshu + "%</color>，暴击伤害+<color=yellow>" + dianshu_2 + "%</color>";


			break;
		case jineng.强化暴击III:
			// Tier III starts from 15% and 150%.
			dianshu = 15;
			if (game_xkj.baojilv1) {
				dianshu += game_xkj.baojilv1_x;
				yijixing++;
			}
			if (game_xkj.baojilv2) {
				dianshu += game_xkj.baojilv2_x;
				yijixing++;
			}
			dianshu_2 = 150;
			if (game_xkj.baojish1) {
				dianshu_2 += (int)(game_xkj.baojish1_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish2) {
				dianshu_2 += (int)(game_xkj.baojish2_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish3) {
				dianshu_2 += (int)(game_xkj.baojish3_x * 100f);
				yijixing++;
			}

			tes = "强化暴击：暴击率+<color=yellow>" + dianshu + "%</color>，暴击伤害+<color=yellow>" + dianshu_2 + "%</color>";


			break;
		case jineng.强化暴击IV:
			// Tier IV starts from 25% and 250%.
			dianshu = 25;
			if (game_xkj.baojilv1) {
				dianshu += game_xkj.baojilv1_x;
				yijixing++;
			}
			if (game_xkj.baojilv2) {
				dianshu += game_xkj.baojilv2_x;
				yijixing++;
			}
			dianshu_2 = 250;
			if (game_xkj.baojish1) {
				dianshu_2 += (int)(game_xkj.baojish1_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish2) {
				dianshu_2 += (int)(game_xkj.baojish2_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish3) {
				dianshu_2 += (int)(game_xkj.baojish3_x * 100f);
				yijixing++;
			}

			tes = "强化暴击：暴击率+<color=yellow>" + dianshu + "%</color>，暴击伤害+<color=yellow>" + dianshu_2 + "%</color>";


			break;
		case jineng.强化暴击V:
			// Tier V starts from 35% and 400%. xiaoguo passes 4f plus the same fractions.
			dianshu = 35;
			if (game_xkj.baojilv1) {
				dianshu += game_xkj.baojilv1_x;
				yijixing++;
			}
			if (game_xkj.baojilv2) {
				dianshu += game_xkj.baojilv2_x;
				yijixing++;
			}
			dianshu_2 = 400;
			if (game_xkj.baojish1) {
				dianshu_2 += (int)(game_xkj.baojish1_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish2) {
				dianshu_2 += (int)(game_xkj.baojish2_x * 100f);
				yijixing++;
			}
			if (game_xkj.baojish3) {
				dianshu_2 += (int)(game_xkj.baojish3_x * 100f);
				yijixing++;
			}

			tes = "强化暴击：暴击率+<color=yellow>" + dianshu + "%</color>，暴击伤害+<color=yellow>" + dianshu_2 + "%</color>";
			break;




		case jineng.强化攻速I:
			// Bases 10/20/30/40 plus qh_gongsu1_x scaled to percent and truncated, with one star
			// when on.
			dianshu = 10;
			if (game_xkj.qh_gongsu1) {
				dianshu += (int)(game_xkj.qh_gongsu1_x * 100f);
				yijixing++;
			}


			tes = "强化攻速：增加攻击速度<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化攻速II:
			dianshu = 20;
			if (game_xkj.qh_gongsu1) {
				dianshu += (int)(game_xkj.qh_gongsu1_x * 100f);
				yijixing++;
			}


			tes = "强化攻速：增加攻击速度<color=yellow>" + dianshu + "%</color>";
			break;

		case jineng.强化攻速III:
			dianshu = 30;
			if (game_xkj.qh_gongsu1) {
				dianshu += (int)(game_xkj.qh_gongsu1_x * 100f);
				yijixing++;
			}


			tes = "强化攻速：增加攻击速度<color=yellow>" + dianshu + "%</color>";
			break;

		case jineng.强化攻速4:
			dianshu = 40;
			if (game_xkj.qh_gongsu1) {
				dianshu += (int)(game_xkj.qh_gongsu1_x * 100f);
				yijixing++;
			}


			tes = "强化攻速：增加攻击速度<color=yellow>" + dianshu + "%</color>";
			break;




		case jineng.多重箭0:
			// The extra-target count adds duochong_x directly. Bases are 1, 2, 5 and 9 across 多重箭0
			// to III.
			dianshu = 1;
			if (game_xkj.duochong) {
				dianshu += game_xkj.duochong_x;
				yijixing++;
			}
			tes = "多重箭：额外攻击<color=yellow>" + dianshu + "</color>个目标(可叠加)";
			break;




		case jineng.多重箭I:
			dianshu = 2;
			if (game_xkj.duochong) {
				dianshu += game_xkj.duochong_x;
				yijixing++;
			}
			tes = "多重箭：额外攻击<color=yellow>" + dianshu + "</color>个目标(可叠加)";
			break;
		case jineng.多重箭II:
			dianshu = 5;
			if (game_xkj.duochong) {
				dianshu += game_xkj.duochong_x;
				yijixing++;
			}
			tes = "多重箭：额外攻击<color=yellow>" + dianshu + "</color>个目标(可叠加)";
			break;
		case jineng.多重箭III:
			dianshu = 9;
			if (game_xkj.duochong) {
				dianshu += game_xkj.duochong_x;
				yijixing++;
			}
			tes = "多重箭：额外攻击<color=yellow>" + dianshu + "</color>个目标(可叠加)";
			break;





		case jineng.强化攻击I:
			dianshu = 10;
			if (game_xkj.qh_gongji1) {
				dianshu += (int)(game_xkj.qh_gongji1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_gongji2) {
				dianshu += (int)(game_xkj.qh_gongji2_x * 100f);
				yijixing++;
			}

			tes = "强化攻击：增加攻击力<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化攻击II:
			// Base 20, with both qh_gongji bonuses as in tier I.
			dianshu = 20;
			if (game_xkj.qh_gongji1) {
				dianshu += (int)(game_xkj.qh_gongji1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_gongji2) {
				dianshu += (int)(game_xkj.qh_gongji2_x * 100f);
				yijixing++;
			}

			tes = "强化攻击：增加攻击力<color=yellow>" + dianshu + "%</color>";
			break;

		case jineng.强化攻击III:
			// Base 30, with both qh_gongji bonuses as in tier I.
			dianshu = 30;
			if (game_xkj.qh_gongji1) {
				dianshu += (int)(game_xkj.qh_gongji1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_gongji2) {
				dianshu += (int)(game_xkj.qh_gongji2_x * 100f);
				yijixing++;
			}


			tes = "强化攻击：增加攻击力<color=yellow>" + dianshu + "%</color>";
			break;

		case jineng.强化攻击4:
			// Base 40, with both qh_gongji bonuses as in tier I.
			dianshu = 40;
			if (game_xkj.qh_gongji1) {
				dianshu += (int)(game_xkj.qh_gongji1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_gongji2) {
				dianshu += (int)(game_xkj.qh_gongji2_x * 100f);
				yijixing++;
			}


			tes = "强化攻击：增加攻击力<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化攻击5:
			// Base 50, with both qh_gongji bonuses as in tier I.
			dianshu = 50;
			if (game_xkj.qh_gongji1) {
				dianshu += (int)(game_xkj.qh_gongji1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_gongji2) {
				dianshu += (int)(game_xkj.qh_gongji2_x * 100f);
				yijixing++;
			}


			tes = "强化攻击：增加攻击力<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化攻击6:
			// Base 60, with both qh_gongji bonuses as in tier I.
			dianshu = 60;
			if (game_xkj.qh_gongji1) {
				dianshu += (int)(game_xkj.qh_gongji1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_gongji2) {
				dianshu += (int)(game_xkj.qh_gongji2_x * 100f);
				yijixing++;
			}


			tes = "强化攻击：增加攻击力<color=yellow>" + dianshu + "%</color>";
			break;





		case jineng.强化探测I:
			// Range bases 20/40/60 plus qh_fanwei1_x as a truncated percent.
			dianshu = 20;
			if (game_xkj.qh_fanwei1) {
				dianshu += (int)(game_xkj.qh_fanwei1_x * 100f);
			}



			tes = "强化探测：增加攻击范围<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化探测II:
			dianshu = 40;
			if (game_xkj.qh_fanwei1) {
				dianshu += (int)(game_xkj.qh_fanwei1_x * 100f);
			}



			tes = "强化探测：增加攻击范围<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化探测III:
			dianshu = 60;
			if (game_xkj.qh_fanwei1) {
				dianshu += (int)(game_xkj.qh_fanwei1_x * 100f);
			}



			tes = "强化探测：增加攻击范围<color=yellow>" + dianshu + "%</color>";
			break;



		case jineng.毒I:
			// The flat damage per second (5/10/15) is fixed in the text. Only the skill percent is
			// computed.
			dianshu = 5;
			if (game_xkj.du) {
				dianshu += (int)(game_xkj.du_x * 101f);
				yijixing++;
			}


			tes = "毒(特效):攻击附带毒特效.每秒造成5+<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,持续5秒.(毒伤害可叠加）";
			break;
		case jineng.毒II:
			dianshu = 7;
			if (game_xkj.du) {
				dianshu += (int)(game_xkj.du_x * 101f);
				yijixing++;
			}


			tes = "毒(特效):攻击附带毒特效.每秒造成10+<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,持续5秒.(毒伤害可叠加)";
			break;
		case jineng.毒III:
			dianshu = 8;
			if (game_xkj.du) {
				dianshu += (int)(game_xkj.du_x * 101f);
				yijixing++;
			}


			tes = "毒(特效):攻击附带毒特效.每秒造成15+<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,持续5秒.(毒伤害可叠加)";
			break;




		case jineng.寒冰攻击I:
			// Three flags stack onto the skill percent, each scaled and truncated separately. The
			// slow and its duration are fixed per tier (25%/4s, 45%/6s, 65%/8s), matching
			// jineng_xiaoguo_bing's first two arguments.
			dianshu = 30;
			if (game_xkj.hanbing1) {
				dianshu += (int)(game_xkj.hanbing1_x * 100f);
				yijixing++;
			}
			if (game_xkj.hanbing2) {
				dianshu += (int)(game_xkj.hanbing2_x * 100f);
				yijixing++;
			}
			if (game_xkj.hanbing3) {
				dianshu += (int)(game_xkj.hanbing3_x * 100f);
				yijixing++;
			}


			tes = "寒冰攻击(特效):附带寒冰特效.减慢目标移动速度25%,持续4秒,并造成<color=yellow>(智慧" + dianshu + "%)</color>点魔法伤害(每层伤口+1%伤害).";
			break;
		case jineng.寒冰攻击II:
			dianshu = 40;
			if (game_xkj.hanbing1) {
				dianshu += (int)(game_xkj.hanbing1_x * 100f);
				yijixing++;
			}
			if (game_xkj.hanbing2) {
				dianshu += (int)(game_xkj.hanbing2_x * 100f);
				yijixing++;
			}
			if (game_xkj.hanbing3) {
				dianshu += (int)(game_xkj.hanbing3_x * 100f);
				yijixing++;
			}


			tes = "寒冰攻击(特效):附带寒冰特效.减慢目标移动速度45%,持续6秒,并造成<color=yellow>(智慧" + dianshu + "%)</color>点魔法伤害(每层伤口+1%伤害).";
			break;
		case jineng.寒冰攻击III:
			dianshu = 50;
			if (game_xkj.hanbing1) {
				dianshu += (int)(game_xkj.hanbing1_x * 100f);
				yijixing++;
			}
			if (game_xkj.hanbing2) {
				dianshu += (int)(game_xkj.hanbing2_x * 100f);
				yijixing++;
			}
			if (game_xkj.hanbing3) {
				dianshu += (int)(game_xkj.hanbing3_x * 100f);
				yijixing++;
			}


			tes = "寒冰攻击(特效):附带寒冰特效.减慢目标移动速度65%,持续8秒,并造成<color=yellow>(智慧" + dianshu + "%)</color>点魔法伤害(每层伤口+1%伤害).";
			break;














		case jineng.射击穿透_特殊:
			// The 射击穿透, 燃烧瓶 and 冷冻瓶 texts have no variable part.
			tes = "射击穿透：子弹拥有穿透能力，可以穿透目标攻击多个目标。";
			break;

		case jineng.爆炸_特殊:
			// Range 15 plus baozha_x as a whole number.
			dianshu = 15;
			if (game_xkj.baozha) {
				dianshu += game_xkj.baozha_x;
				yijixing++;
			}
			tes = "爆炸:对爆炸范围<color=yellow>(" + dianshu + ")</color>内的怪物造成伤害.";
			break;

		case jineng.燃烧瓶:
			tes = "燃烧瓶：持续燃烧地面，在燃烧范围(10)每(0.8)秒附加一次特效，持续5秒。";
			break;


		case jineng.冷冻瓶:
			tes = "冷冻瓶：持续冰冻地面，在冰冻范围(10)每(0.4)秒附加一次特效，持续5秒。";
			break;





		case jineng.强化弹仓I:
			// The magazine increases are 30/60/100%, with at least +1, matching the 0.3f, 0.6f and
			// 1f passed to jineng_xiaoguo_dancang.
			tes = "强化弹仓：增加弹仓30%（最少+1）。";
			break;
		case jineng.强化弹仓II:
			tes = "强化弹仓：增加弹仓60%（最少+1）。";
			break;
		case jineng.强化弹仓III:
			tes = "强化弹仓：增加弹仓100%（最少+1）。";
			break;




		case jineng.火攻I:
			// The skill percent and the flat damage grow together by tier (80+100, 160+200,
			// 240+300). The two huogong flags add to the percent only.
			dianshu = 80;
			if (game_xkj.huogong1) {
				dianshu += (int)(game_xkj.huogong1_x * 100f);
				yijixing++;
			}
			if (game_xkj.huogong2) {
				dianshu += (int)(game_xkj.huogong2_x * 100f);
				yijixing++;
			}


			tes = "火攻(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>+100魔法伤害.(每层伤口+1%伤害)";
			break;
		case jineng.火攻II:
			dianshu = 160;
			if (game_xkj.huogong1) {
				dianshu += (int)(game_xkj.huogong1_x * 100f);
				yijixing++;
			}
			if (game_xkj.huogong2) {
				dianshu += (int)(game_xkj.huogong2_x * 100f);
				yijixing++;
			}


			tes = "火攻(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>+200魔法伤害.(每层伤口+1%伤害)";
			break;
		case jineng.火攻III:
			dianshu = 240;
			if (game_xkj.huogong1) {
				dianshu += (int)(game_xkj.huogong1_x * 100f);
				yijixing++;
			}
			if (game_xkj.huogong2) {
				dianshu += (int)(game_xkj.huogong2_x * 100f);
				yijixing++;
			}


			tes = "火攻(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>+300魔法伤害.(每层伤口+1%伤害)";
			break;






		case jineng.强化智慧I:
			// Bases 15, 30 and 45 plus two truncated qh_zhihui percents.
			dianshu = 15;
			if (game_xkj.qh_zhihui1) {
				dianshu += (int)(game_xkj.qh_zhihui1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_zhihui2) {
				dianshu += (int)(game_xkj.qh_zhihui2_x * 100f);
				yijixing++;
			}


			tes = "强化智慧：增加智慧<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化智慧II:
			dianshu = 30;
			if (game_xkj.qh_zhihui1) {
				dianshu += (int)(game_xkj.qh_zhihui1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_zhihui2) {
				dianshu += (int)(game_xkj.qh_zhihui2_x * 100f);
				yijixing++;
			}


			tes = "强化智慧：增加智慧<color=yellow>" + dianshu + "%</color>";
			break;
		case jineng.强化智慧III:
			dianshu = 45;
			if (game_xkj.qh_zhihui1) {
				dianshu += (int)(game_xkj.qh_zhihui1_x * 100f);
				yijixing++;
			}
			if (game_xkj.qh_zhihui2) {
				dianshu += (int)(game_xkj.qh_zhihui2_x * 100f);
				yijixing++;
			}


			tes = "强化智慧：增加智慧<color=yellow>" + dianshu + "%</color>";
			break;







		case jineng.破甲1:
			// The armour ignore percentages equal the pojia arguments 10 to 60.
			tes = "破甲：无视怪物10%护甲。";
			break;
		case jineng.破甲2:
			tes = "破甲：无视怪物20%护甲。";
			break;
		case jineng.破甲3:
			tes = "破甲：无视怪物30%护甲。";
			break;
		case jineng.破甲4:
			tes = "破甲：无视怪物40%护甲。";
			break;
		case jineng.破甲5:
			tes = "破甲：无视怪物50%护甲。";
			break;
		case jineng.破甲6:
			tes = "破甲：无视怪物60%护甲。";
			break;







		case jineng.转圈1:
			// One flag feeds two numbers: zhuanquan_x_L adds whole percent to the chance, and
			// zhuanquan_x_S adds a fraction to the damage. x_L 5 and x_S 0.2 make tier 1 read 15%
			// and 120%, with a single star.
			dianshu = 10;
			dianshu_2 = 100;
			if (game_xkj.zhuanquan) {

				dianshu += game_xkj.zhuanquan_x_L;
				dianshu_2 += (int)(game_xkj.zhuanquan_x_S * 100f);
				yijixing++;
			}


			tes = "转圈(击中触发):攻击有<color=yellow>" + dianshu + "%</color>几率触发,每秒对周围全部敌人造成<color=yellow>(攻击力" + dianshu_2 + "%)</color>物理伤害,持续3秒,结束后休息2秒,消耗5体力.";
			break;
		case jineng.转圈2:
			dianshu = 20;
			dianshu_2 = 110;
			if (game_xkj.zhuanquan) {
				dianshu += game_xkj.zhuanquan_x_L;
				dianshu_2 += (int)(game_xkj.zhuanquan_x_S * 100f);
				yijixing++;
			}


			tes = "转圈(击中触发):攻击有<color=yellow>" + dianshu + "%</color>几率触发,每秒对周围全部敌人造成<color=yellow>(攻击力" + dianshu_2 + "%)</color>物理伤害,持续3秒,结束后休息2秒,消耗6体力.";
			break;

		case jineng.转圈3:
			dianshu = 30;
			dianshu_2 = 120;
			if (game_xkj.zhuanquan) {
				dianshu += game_xkj.zhuanquan_x_L;
				dianshu_2 += (int)(game_xkj.zhuanquan_x_S * 100f);
				yijixing++;
			}


			tes = "转圈(击中触发):攻击有<color=yellow>" + dianshu + "%</color>几率触发,每秒对周围全部敌人造成<color=yellow>(攻击力" + dianshu_2 + "%)</color>物理伤害,持续3秒,结束后休息2秒,消耗7体力.";
			break;






		case jineng.眩晕1:
			// The stun chances 5/10/15 match jineng_xiaoguo_xuanyun.
			tes = "眩晕(特效)：每次攻击有5%几率触发，眩晕目标2秒。";
			break;
		case jineng.眩晕2:
			tes = "眩晕(特效)：每次攻击有10%几率触发，眩晕目标2秒。";
			break;
		case jineng.眩晕3:
			tes = "眩晕(特效)：每次攻击有15%几率触发，眩晕目标2秒。";
			break;





		case jineng.溅射:
			tes = "溅射：对目标附近（范围10）造成（50%）物理伤害。(只对第一目标附带特效)";
			break;


		case jineng.单挑:
			tes = "单挑：每次攻击将怪物定在原地。";
			break;




		case jineng.大喷射:
			// Spray radius bases are 10 for 大喷射 and 5 for 小喷射, both extended by penshe_x.
			dianshu = 10;
			if (game_xkj.penshe) {
				dianshu += game_xkj.penshe_x;
				yijixing++;
			}
			tes = "大喷射:攻击溅射(范围<color=yellow>" + dianshu + "</color>)附近目标并且附带特效.";
			break;
		case jineng.小喷射:
			dianshu = 5;
			if (game_xkj.penshe) {
				dianshu += game_xkj.penshe_x;
				yijixing++;
			}
			tes = "喷射:攻击溅射(范围<color=yellow>" + dianshu + "</color>)附近目标并且附带特效.";
			break;





		case jineng.攻击光环1:
			// Base is the tier percent plus two 光环效率 lookups. Then gh_gongji_x and gh_suoyou_x are
			// each scaled and truncated. With lookups 4 and 1 and gh_gongji_x 0.1, tier 1 shows 10
			// + 5 + 10 = 25%. xiaoguo applies these on the 定时启动 phase with only the fraction 0.1f.
			dianshu = 10 + (TD_static.GH_GJ ("攻击光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongji) {
				dianshu += (int)(game_xkj.gh_gongji_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻击光环1(友):给附近友军增加攻击力<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻击光环2:
			// Base 20, with the same aura bonus terms as tier 1.
			dianshu = 20 + (TD_static.GH_GJ ("攻击光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongji) {
				dianshu += (int)(game_xkj.gh_gongji_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻击光环2(友):给附近友军增加攻击力<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻击光环3:
			// Base 30, with the same aura bonus terms as tier 1.
			dianshu = 30 + (TD_static.GH_GJ ("攻击光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongji) {
				dianshu += (int)(game_xkj.gh_gongji_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻击光环3(友):给附近友军增加攻击力<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻击光环4:
			// Base 40, with the same aura bonus terms as tier 1.
			dianshu = 40 + (TD_static.GH_GJ ("攻击光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongji) {
				dianshu += (int)(game_xkj.gh_gongji_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻击光环4(友):给附近友军增加攻击力<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻击光环5:
			// Base 50, with the same aura bonus terms as tier 1.
			dianshu = 50 + (TD_static.GH_GJ ("攻击光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongji) {
				dianshu += (int)(game_xkj.gh_gongji_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻击光环5(友):给附近友军增加攻击力<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻击光环6:
			// Base 60, with the same aura bonus terms as tier 1.
			dianshu = 60 + (TD_static.GH_GJ ("攻击光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongji) {
				dianshu += (int)(game_xkj.gh_gongji_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻击光环6(友):给附近友军增加攻击力<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;






		case jineng.攻速光环1:
			// Same shape as 攻击光环, with the 攻速光环效率 lookup and the gh_gongsu flag.
			dianshu = 10 + (TD_static.GH_GJ ("攻速光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongsu) {
				dianshu += (int)(game_xkj.gh_gongsu_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻速光环1(友):给附近友军增加攻击速度<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻速光环2:
			dianshu = 20 + (TD_static.GH_GJ ("攻速光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongsu) {
				dianshu += (int)(game_xkj.gh_gongsu_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻速光环2(友):给附近友军增加攻击速度<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻速光环3:
			dianshu = 30 + (TD_static.GH_GJ ("攻速光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongsu) {
				dianshu += (int)(game_xkj.gh_gongsu_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻速光环3(友):给附近友军增加攻击速度<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻速光环4:
			dianshu = 40 + (TD_static.GH_GJ ("攻速光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongsu) {
				dianshu += (int)(game_xkj.gh_gongsu_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻速光环4(友):给附近友军增加攻击速度<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻速光环5:
			dianshu = 50 + (TD_static.GH_GJ ("攻速光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongsu) {
				dianshu += (int)(game_xkj.gh_gongsu_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻速光环5(友):给附近友军增加攻击速度<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.攻速光环6:
			dianshu = 60 + (TD_static.GH_GJ ("攻速光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_gongsu) {
				dianshu += (int)(game_xkj.gh_gongsu_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "攻速光环6(友):给附近友军增加攻击速度<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;








		case jineng.范围光环1:
			// Same shape, with the 范围光环效率 lookup and the gh_fanwei flag.
			dianshu = 10 + (TD_static.GH_GJ ("范围光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_fanwei) {
				dianshu += (int)(game_xkj.gh_fanwei_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "范围光环1(友):给附近友军增加攻击范围<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.范围光环2:
			dianshu = 20 + (TD_static.GH_GJ ("范围光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_fanwei) {
				dianshu += (int)(game_xkj.gh_fanwei_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "范围光环2(友):给附近友军增加攻击范围<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.范围光环3:
			dianshu = 30 + (TD_static.GH_GJ ("范围光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_fanwei) {
				dianshu += (int)(game_xkj.gh_fanwei_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "范围光环3(友):给附近友军增加攻击范围<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.范围光环4:
			dianshu = 40 + (TD_static.GH_GJ ("范围光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_fanwei) {
				dianshu += (int)(game_xkj.gh_fanwei_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "范围光环4(友):给附近友军增加攻击范围<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.范围光环5:
			dianshu = 50 + (TD_static.GH_GJ ("范围光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_fanwei) {
				dianshu += (int)(game_xkj.gh_fanwei_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "范围光环5(友):给附近友军增加攻击范围<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.范围光环6:
			dianshu = 60 + (TD_static.GH_GJ ("范围光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_fanwei) {
				dianshu += (int)(game_xkj.gh_fanwei_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "范围光环6(友):给附近友军增加攻击范围<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;








		case jineng.智慧光环1:
			// Same shape, with the 智慧光环效率 lookup and the gh_zhihui flag.
			dianshu = 10 + (TD_static.GH_GJ ("智慧光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_zhihui) {
				dianshu += (int)(game_xkj.gh_zhihui_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "智慧光环1(友):给附近友军增加智慧<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.智慧光环2:
			dianshu = 20 + (TD_static.GH_GJ ("智慧光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_zhihui) {
				dianshu += (int)(game_xkj.gh_zhihui_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "智慧光环2(友):给附近友军增加智慧<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.智慧光环3:
			dianshu = 30 + (TD_static.GH_GJ ("智慧光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_zhihui) {
				dianshu += (int)(game_xkj.gh_zhihui_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "智慧光环3(友):给附近友军增加智慧<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.智慧光环4:
			dianshu = 40 + (TD_static.GH_GJ ("智慧光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_zhihui) {
				dianshu += (int)(game_xkj.gh_zhihui_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "智慧光环4(友):给附近友军增加智慧<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.智慧光环5:
			dianshu = 50 + (TD_static.GH_GJ ("智慧光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_zhihui) {
				dianshu += (int)(game_xkj.gh_zhihui_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "智慧光环5(友):给附近友军增加智慧<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.智慧光环6:
			dianshu = 60 + (TD_static.GH_GJ ("智慧光环效率") + TD_static.GH_GJ ("全能光环效率"));
			if (game_xkj.gh_zhihui) {
				dianshu += (int)(game_xkj.gh_zhihui_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "智慧光环6(友):给附近友军增加智慧<color=yellow>" + dianshu + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;







		case jineng.弱点1:
			// The two lookups are halved, and the whole sum is truncated once by the outer cast.
			// With lookups 3 and 2: (int)(5 + 2.5) = 7.
			dianshu = (int)(5 + (TD_static.GH_GJ ("弱点强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_ruodian) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}


			tes = "弱点光环1(敌):附近敌人受到伤害增加<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.弱点2:
			// Base 10, with the same halved lookups as tier 1.
			dianshu = (int)(10 + (TD_static.GH_GJ ("弱点强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_ruodian) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}


			tes = "弱点光环2(敌):附近敌人受到伤害增加<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.弱点3:
			dianshu = (int)(15 + (TD_static.GH_GJ ("弱点强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_ruodian) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}


			tes = "弱点光环3(敌):附近敌人受到伤害增加<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.弱点4:
			dianshu = (int)(20 + (TD_static.GH_GJ ("弱点强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_ruodian) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}


			tes = "弱点光环4(敌):附近敌人受到伤害增加<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.弱点5:
			dianshu = (int)(25 + (TD_static.GH_GJ ("弱点强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_ruodian) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}


			tes = "弱点光环5(敌):附近敌人受到伤害增加<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.弱点6:
			dianshu = (int)(30 + (TD_static.GH_GJ ("弱点强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_ruodian) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_ruodian_x * 101f);
				yijixing++;
			}


			tes = "弱点光环6(敌):附近敌人受到伤害增加<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;







		case jineng.虚弱1:
			// Same halving as 弱点, with bases stepping by 7 (7 to 42) and the 虚弱强化 lookup.
			dianshu = (int)(7 + (TD_static.GH_GJ ("虚弱强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_xuruo) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}


			tes = "虚弱光环1(敌):附近敌人减速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.虚弱2:
			dianshu = (int)(14 + (TD_static.GH_GJ ("虚弱强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_xuruo) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}


			tes = "虚弱光环2(敌):附近敌人减速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.虚弱3:
			dianshu = (int)(21 + (TD_static.GH_GJ ("虚弱强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_xuruo) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}


			tes = "虚弱光环3(敌):附近敌人减速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.虚弱4:
			dianshu = (int)(28 + (TD_static.GH_GJ ("虚弱强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_xuruo) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}


			tes = "虚弱光环4(敌):附近敌人减速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.虚弱5:
			dianshu = (int)(35 + (TD_static.GH_GJ ("虚弱强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_xuruo) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}


			tes = "虚弱光环5(敌):附近敌人减速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.虚弱6:
			dianshu = (int)(42 + (TD_static.GH_GJ ("虚弱强化") + TD_static.GH_GJ ("全能战术强化")) * 0.5f);
			if (game_xkj.zs_xuruo) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xuruo_x * 101f);
				yijixing++;
			}


			tes = "虚弱光环6(敌):附近敌人减速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;







		case jineng.兴奋1:
			// Unlike 弱点 and 虚弱, the lookups are not halved here. Bases step by 20, from 20 to 120.
			dianshu = 20 + (TD_static.GH_GJ ("兴奋强化") + TD_static.GH_GJ ("全能战术强化"));
			if (game_xkj.zs_xingfen) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}


			tes = "兴奋光环1(敌):附近敌人移动速度加速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.兴奋2:
			dianshu = 40 + (TD_static.GH_GJ ("兴奋强化") + TD_static.GH_GJ ("全能战术强化"));
			if (game_xkj.zs_xingfen) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}


			tes = "兴奋光环2(敌):附近敌人移动速度加速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.兴奋3:
			dianshu = 60 + (TD_static.GH_GJ ("兴奋强化") + TD_static.GH_GJ ("全能战术强化"));
			if (game_xkj.zs_xingfen) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}


			tes = "兴奋光环3(敌):附近敌人移动速度加速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.兴奋4:
			dianshu = 80 + (TD_static.GH_GJ ("兴奋强化") + TD_static.GH_GJ ("全能战术强化"));
			if (game_xkj.zs_xingfen) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}


			tes = "兴奋光环4(敌):附近敌人移动速度加速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.兴奋5:
			dianshu = 100 + (TD_static.GH_GJ ("兴奋强化") + TD_static.GH_GJ ("全能战术强化"));
			if (game_xkj.zs_xingfen) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}


			tes = "兴奋光环5(敌):附近敌人移动速度加速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.兴奋6:
			dianshu = 120 + (TD_static.GH_GJ ("兴奋强化") + TD_static.GH_GJ ("全能战术强化"));
			if (game_xkj.zs_xingfen) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}
			if (game_xkj.zs_suoyou) {
				dianshu += (int)(game_xkj.zs_xingfen_x * 101f);
				yijixing++;
			}


			tes = "兴奋光环6(敌):附近敌人移动速度加速<color=yellow>" + dianshu + "%</color>.(同类光环不能叠加,如重叠自动选加成高的)";
			break;







		case jineng.悟性1:
			// The experience bonuses 50/100/150% correspond to the 0.5f, 1f and 1.5f passed to
			// jineng_xiaoguo_wuxing.
			tes = "悟性1:经验值获得率增加50%";
			break;
		case jineng.悟性2:
			tes = "悟性2:经验值获得率增加100%";
			break;
		case jineng.悟性3:
			tes = "悟性3:经验值获得率增加150%";
			break;






		case jineng.缴获1:
			// 缴获 uses the same helper as 获取, with a ratio of 1 and chances 5/10/15.
			tes = "缴获1(击触)：有5%几率获取怪物身上的100%铜币.(提前获得奖励)";
			break;
		case jineng.缴获2:
			tes = "缴获2(击触)：有10%几率获取怪物身上的100%铜币.(提前获得奖励)";
			break;
		case jineng.缴获3:
			tes = "缴获3(击触)：有15%几率获取怪物身上的100%铜币.(提前获得奖励)";
			break;








		case jineng.龙卷风1:
			// Chance, radius, flat damage and skill ratio per tier are the four arguments of
			// jineng_xiaoguo_longjuanfeng in the same order.
			tes = "龙卷风1(前触):有10%几率触发龙卷风,每秒造成(范围5)魔法伤害(100+智慧100%),持续3秒.(每层伤口+1%伤害)";
			break;
		case jineng.龙卷风2:
			tes = "龙卷风2(前触):有15%几率触发龙卷风,每秒造成(范围10)魔法伤害(150+智慧110%),持续3秒.(每层伤口+1%伤害)";
			break;
		case jineng.龙卷风3:
			tes = "龙卷风3(前触):有20%几率触发龙卷风,每秒造成(范围15)魔法伤害(300+智慧150%),持续3秒.(每层伤口+1%伤害)";
			break;




		case jineng.连射1:
			// The chances 25/40/55 match jineng_xiaoguo_lianshe.
			tes = "连射1(后触):有25%几率触发(触发率不叠加).回复1颗子弹,下次攻击速度加倍.";
			break;
		case jineng.连射2:
			tes = "连射2(后触):有40%几率触发(触发率不叠加).回复1颗子弹,下次攻击速度加倍.";
			break;
		case jineng.连射3:
			tes = "连射3(后触):有55%几率触发(触发率不叠加).回复1颗子弹,下次攻击速度加倍.";
			break;



		case jineng.燃烧1:
			// The chances 10/15/25 match jineng_xiaoguo_ranshao.
			tes = "燃烧1(前触):普攻有10%几率触发燃烧特效。燃烧范围(10),每秒附加一次特效,持续5秒";
			break;
		case jineng.燃烧2:
			tes = "燃烧2(前触):普攻有15%几率触发燃烧特效。燃烧范围(10),每秒附加一次特效,持续5秒";
			break;
		case jineng.燃烧3:
			tes = "燃烧3(前触):普攻有25%几率触发燃烧特效。燃烧范围(10),每秒附加一次特效,持续5秒";
			break;










		case jineng.弹射1:
			// The bounce counts 5/8/10 match jineng_xiaoguo_tanshe.
			tes = "弹射:攻击可以连续弹射5次附近目标，造成伤害并（附带特效、不能暴击）";
			break;
		case jineng.弹射2:
			tes = "弹射:攻击可以连续弹射8次附近目标。造成伤害并（附带特效、不能暴击）";
			break;
		case jineng.弹射3:
			tes = "弹射:攻击可以连续弹射10次附近目标。造成伤害并（附带特效、不能暴击）";
			break;





		case jineng.海量1:
			// Chance and target count per tier are the two arguments of jineng_xiaoguo_hailiang.
			tes = "海量1(前触):普攻有10%几率触发海量特效。同时攻击5个目标,回复子弹最大值.（附带特效）。";
			break;
		case jineng.海量2:
			tes = "海量2(前触):普攻有15%几率触发海量特效。同时攻击10个目标,回复子弹最大值.（附带特效）。";
			break;
		case jineng.海量3:
			tes = "海量3(前触):普攻有20%几率触发海量特效。同时攻击15个目标,回复子弹最大值.（附带特效）。";
			break;






		case jineng.刮风1:
			// The skill percent (60/70/80) takes both guafeng flags. The doubling chance
			// (15/25/35) is fixed and is passed as the second argument.
			dianshu = 60;
			if (game_xkj.guafeng1) {
				dianshu += (int)(game_xkj.guafeng1_x * 100f);
				yijixing++;
			}
			if (game_xkj.guafeng2) {
				dianshu += (int)(game_xkj.guafeng2_x * 100f);
				yijixing++;
			}


			tes = "刮风1(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,并且有15%几率造成该伤害翻倍.(每层伤口+1%伤害)";
			break;
		case jineng.刮风2:
			dianshu = 70;
			if (game_xkj.guafeng1) {
				dianshu += (int)(game_xkj.guafeng1_x * 100f);
				yijixing++;
			}
			if (game_xkj.guafeng2) {
				dianshu += (int)(game_xkj.guafeng2_x * 100f);
				yijixing++;
			}


			tes = "刮风2(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,并且有25%几率造成该伤害翻倍.(每层伤口+1%伤害)";
			break;
		case jineng.刮风3:
			dianshu = 80;
			if (game_xkj.guafeng1) {
				dianshu += (int)(game_xkj.guafeng1_x * 100f);
				yijixing++;
			}
			if (game_xkj.guafeng2) {
				dianshu += (int)(game_xkj.guafeng2_x * 100f);
				yijixing++;
			}


			tes = "刮风3(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,并且有35%几率造成该伤害翻倍.(每层伤口+1%伤害)";
			break;






		case jineng.大地1:
			// Skill percent bases are 100, 110 and 130, with one dadi1 flag. The stun chances are
			// 10/20/30.
			dianshu = 100;
			if (game_xkj.dadi1) {
				dianshu += (int)(game_xkj.dadi1_x * 100f);
				yijixing++;
			}


			tes = "大地1(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,并且有10%几率眩晕。(每层伤口+1%伤害)";
			break;
		case jineng.大地2:
			dianshu = 110;
			if (game_xkj.dadi1) {
				dianshu += (int)(game_xkj.dadi1_x * 100f);
				yijixing++;
			}


			tes = "大地2(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,并且有20%几率眩晕。(每层伤口+1%伤害)";
			break;
		case jineng.大地3:
			dianshu = 130;
			if (game_xkj.dadi1) {
				dianshu += (int)(game_xkj.dadi1_x * 100f);
				yijixing++;
			}
			tes = "大地3(特效):额外造成<color=yellow>(智慧" + dianshu + "%)</color>魔法伤害,并且有30%几率眩晕。(每层伤口+1%伤害)";
			break;







		case jineng.碎石齐射:
			// Extra targets per tier are 1, 2, 4 and 6, passed to jineng_xiaoguo_sueishi.
			tes = "碎石齐射：额外对1个目标攻击。击中目标10%几率爆炸、60%几率普攻、以上都不能触发则被闪避";
			break;
			
		case jineng.碎石齐射1:
			tes = "碎石齐射1：额外对2个目标攻击。击中目标10%几率爆炸、60%几率普攻、以上都不能触发则被闪避";
			break;

		case jineng.碎石齐射2:
			tes = "碎石齐射2：额外对4个目标攻击。击中目标10%几率爆炸、60%几率普攻、以上都不能触发则被闪避";
			break;
		case jineng.碎石齐射3:
			tes = "碎石齐射3：额外对6个目标攻击。击中目标10%几率爆炸、60%几率普攻、以上都不能触发则被闪避";
			break;









		case jineng.大地愤怒1:
			dianshu = 3;
			if (game_xkj.dadifennu) {
				// The trigger chance adds dadifennu_x to the base of 3, 6 or 9.
				dianshu += game_xkj.dadifennu_x;
				yijixing++;
			}
			tes = "大地愤怒1(前触):攻击时有<color=yellow>" + dianshu + "%</color>几率触发。眩晕范围内敌人3秒。（附带特效）";
			break;
		case jineng.大地愤怒2:
			dianshu = 6;
			if (game_xkj.dadifennu) {
				dianshu += game_xkj.dadifennu_x;
				yijixing++;
			}
			tes = "大地愤怒2(前触):攻击时有<color=yellow>" + dianshu + "%</color>几率触发。眩晕范围内敌人3秒。（附带特效）";
			break;
		case jineng.大地愤怒3:
			dianshu = 9;
			if (game_xkj.dadifennu) {
				dianshu += game_xkj.dadifennu_x;
				yijixing++;
			}
			tes = "大地愤怒3(前触):攻击时有<color=yellow>" + dianshu + "%</color>几率触发。眩晕范围内敌人3秒。（附带特效）";
			break;








	
		case jineng.击碎1:
			dianshu = 2;
			if (game_xkj.sueijia) {
				// The armour shred adds sueijia_x. Tiers 4 to 6 are the sniper
				// variants, with their own bases of 1, 2 and 3.
				dianshu += game_xkj.sueijia_x;
				yijixing++;
			}
			tes = "击碎1(特效):攻击时有6%几率触发。永久降低敌人护甲<color=yellow>-" + dianshu + "</color>。(可叠加)";
			break;
		case jineng.击碎2:
			dianshu = 4;
			if (game_xkj.sueijia) {
				dianshu += game_xkj.sueijia_x;
				yijixing++;
			}
			tes = "击碎2(特效):攻击时有10%几率触发。永久降低敌人护甲<color=yellow>-" + dianshu + "</color>。(可叠加)";
			break;
		case jineng.击碎3:
			dianshu = 6;
			if (game_xkj.sueijia) {
				dianshu += game_xkj.sueijia_x;
				yijixing++;
			}
			tes = "击碎3(特效):攻击时有15%几率触发。永久降低敌人护甲<color=yellow>-" + dianshu + "</color>。(可叠加)";
			break;
		case jineng.击碎4:
			dianshu = 1;
			if (game_xkj.sueijia) {
				dianshu += game_xkj.sueijia_x;
				yijixing++;
			}
			tes = "击碎1(狙)(特效):攻击时有50%几率触发。永久降低敌人护甲<color=yellow>-" + dianshu + "</color>。(可叠加)";
			break;
		case jineng.击碎5:
			dianshu = 2;
			if (game_xkj.sueijia) {
				dianshu += game_xkj.sueijia_x;
				yijixing++;
			}
			tes = "击碎2(狙)(特效):攻击时有75%几率触发。永久降低敌人护甲<color=yellow>-" + dianshu + "</color>。(可叠加)";
			break;
		case jineng.击碎6:
			dianshu = 3;
			if (game_xkj.sueijia) {
				dianshu += game_xkj.sueijia_x;
				yijixing++;
			}
			// This tier prints no chance. xiaoguo passes 100 for it.
			tes = "击碎3(狙)(特效):击中敌人，永久降低敌人护甲<color=yellow>-" + dianshu + "</color>。(可叠加)";
			break;






		case jineng.突破等级1:
			tes = "突破等级1：等级上限+2.";
			break;
		case jineng.突破等级2:
			tes = "突破等级2：等级上限+4.";
			break;
		case jineng.突破等级3:
			tes = "突破等级3：等级上限+6.";
			break;








		case jineng.充能光环1:
			// Unlike the other auras this one is a float. The lookups are halved without
			// truncation, while each flag bonus is truncated to int before being added. Lookups 3
			// and 0 with no flags give 5 + 1.5 = 6.5, printed "6.5%".
			dianshu_f = 5 + (TD_static.GH_GJ ("充能光环效率") + TD_static.GH_GJ ("全能光环效率")) * 0.5f;
			if (game_xkj.gh_chongneng) {
				dianshu_f += (int)(game_xkj.gh_chongneng_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu_f += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "充能光环1:给附近友军加快换弹速度<color=yellow>" + dianshu_f + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.充能光环2:
			// Base 10, with the same float arithmetic as tier 1.
			dianshu_f = 10 + (TD_static.GH_GJ ("充能光环效率") + TD_static.GH_GJ ("全能光环效率")) * 0.5f;
			if (game_xkj.gh_chongneng) {
				dianshu_f += (int)(game_xkj.gh_chongneng_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu_f += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "充能光环2:给附近友军加快换弹速度<color=yellow>" + dianshu_f + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.充能光环3:
			dianshu_f = 15 + (TD_static.GH_GJ ("充能光环效率") + TD_static.GH_GJ ("全能光环效率")) * 0.5f;
			if (game_xkj.gh_chongneng) {
				dianshu_f += (int)(game_xkj.gh_chongneng_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu_f += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "充能光环3:给附近友军加快换弹速度<color=yellow>" + dianshu_f + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.充能光环4:
			dianshu_f = 20 + (TD_static.GH_GJ ("充能光环效率") + TD_static.GH_GJ ("全能光环效率")) * 0.5f;
			if (game_xkj.gh_chongneng) {
				dianshu_f += (int)(game_xkj.gh_chongneng_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu_f += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "充能光环4:给附近友军加快换弹速度<color=yellow>" + dianshu_f + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.充能光环5:
			dianshu_f = 25 + (TD_static.GH_GJ ("充能光环效率") + TD_static.GH_GJ ("全能光环效率")) * 0.5f;
			if (game_xkj.gh_chongneng) {
				dianshu_f += (int)(game_xkj.gh_chongneng_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu_f += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "充能光环5:给附近友军加快换弹速度<color=yellow>" + dianshu_f + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;
		case jineng.充能光环6:
			dianshu_f = 30 + (TD_static.GH_GJ ("充能光环效率") + TD_static.GH_GJ ("全能光环效率")) * 0.5f;
			if (game_xkj.gh_chongneng) {
				dianshu_f += (int)(game_xkj.gh_chongneng_x * 100f);
				yijixing++;
			}
			if (game_xkj.gh_suoyou) {
				dianshu_f += (int)(game_xkj.gh_suoyou_x * 100f);
				yijixing++;
			}


			tes = "充能光环6:给附近友军加快换弹速度<color=yellow>" + dianshu_f + "%</color>(同类光环不能叠加,如重叠自动选加成高的)";
			break;





		





		case jineng.破盾1:
			// The shield layers per hit (10/20/30) match jineng_xiaoguo_poduen.
			tes = "破盾1:每次攻击破坏防护罩10层(唯一)";
			break;
		case jineng.破盾2:
			tes = "破盾2:每次攻击破坏防护罩20层(唯一)";
			break;
		case jineng.破盾3:
			tes = "破盾3:每次攻击破坏防护罩30层(唯一)";
			break;






		case jineng.老兵1:
			// The current bonus is computed only with a tower, and stays 0 otherwise. It uses the
			// global dieGuai count: 200 kills with laobing_x 0.1 give 200 × 0.4 = 80 at tier 1.
			// The star is counted only in the second flag check.
			if (tadata != null) {

				if (game_xkj.laobing) {
					dianshu_f = (GameData.gamedata.dieGuai) * (0.3f + game_xkj.laobing_x);
				} else {
					dianshu_f = (GameData.gamedata.dieGuai) * 0.3f;
				}
			}

			// The coefficient shown in the text is the same 0.3 + laobing_x that xiaoguo passes to
			// jineng_xiaoguo_she.
			dianshu_f_2 = 0.3f;
			if (game_xkj.laobing) {
				dianshu_f_2 += game_xkj.laobing_x;
				yijixing++;
			}
			tes = "老兵1:增加(总击败怪数*<color=yellow>" + dianshu_f_2 + "</color>)点攻击(唯一,现+" + (int)(dianshu_f) + ")";
			break;
		case jineng.老兵2:
			// Same steps with a coefficient base of 0.6.
			if (tadata != null) {

				if (game_xkj.laobing) {
					dianshu_f = (GameData.gamedata.dieGuai) * (0.6f + game_xkj.laobing_x);
				} else {
					dianshu_f = (GameData.gamedata.dieGuai) * 0.6f;
				}
			}

			dianshu_f_2 = 0.6f;
			if (game_xkj.laobing) {
				dianshu_f_2 += game_xkj.laobing_x;
				yijixing++;
			}
			tes = "老兵2:增加(总击败怪数*<color=yellow>" + dianshu_f_2 + "</color>)点攻击(唯一,现+" + (int)(dianshu_f) + ")";
			break;
		case jineng.老兵3:
			// Same steps with a coefficient base of 1.
			if (tadata != null) {

				if (game_xkj.laobing) {
					dianshu_f = (GameData.gamedata.dieGuai) * (1f + game_xkj.laobing_x);
				} else {
					dianshu_f = (GameData.gamedata.dieGuai) * 1f;
				}
			}

			dianshu_f_2 = 1f;
			if (game_xkj.laobing) {
				dianshu_f_2 += game_xkj.laobing_x;
				yijixing++;
			}
			tes = "老兵3:增加(总击败怪数*<color=yellow>" + dianshu_f_2 + "</color>)点攻击(唯一,现+" + (int)(dianshu_f) + ")";
			break;






		
		case jineng.奇袭1:
			// All three tiers share the 2% chance base. Only the true-damage multiple grows
			// (1000/1500/2000%), passed to xiaoguo as 10f, 15f and 20f.
			dianshu = 2;
			if (game_xkj.qixi) {
				dianshu += game_xkj.qixi_x;
				yijixing++;
			}
			tes = "奇袭1(特效):<color=yellow>" + dianshu + "%</color>几率触发，额外造成真实伤害1000%";
			break;


		case jineng.奇袭2:
			dianshu = 2;
			if (game_xkj.qixi) {
				dianshu += game_xkj.qixi_x;
				yijixing++;
			}
			tes = "奇袭2(特效):<color=yellow>" + dianshu + "%</color>几率触发，额外造成真实伤害1500%";
			break;

		case jineng.奇袭3:
			dianshu = 2;
			if (game_xkj.qixi) {
				dianshu += game_xkj.qixi_x;
				yijixing++;
			}
			tes = "奇袭3(特效):<color=yellow>" + dianshu + "%</color>几率触发，额外造成真实伤害2000%";
			break;







		default:
			// Any enum value without a case lands here, including values added to jineng later.
			tes = "暂无技能";
			break;
		}

		//加成提示
		string dati = string.Empty;

		// Appends one star per counted flag, so a count of 3 gives "★★★". A count of 1 takes the
		// else branch, which gives the same single star.
		if (yijixing > 1) {
			for (int 循环 = 0; 循环 < yijixing; 循环++) {
				dati += "★";
			}
		} else if (yijixing == 1) {
			dati = "★";
		}

		// The prefix is added only when at least one flag was on, so skills with no research bonus
		// keep their bare text.
		if (yijixing > 0) {
			tes = "<color=red>[" + dati + "]</color>" + tes;
		}


		return tes;
	}

}
