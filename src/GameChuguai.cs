/*
 * Drives the wave cycle of monster spawning. FixedUpdate counts a timer down. When the timer runs
 * out and no wave is chosen, XUANZE_CHUGUAI pays the wave reward and interest, advances now_bo,
 * rolls a skill and picks a xiaobo entry; CHUGUAI then spawns one monster each time the timer
 * expires until the wave quota is met. CHUGUAI scales each monster's health, armour, magic
 * resistance and gold from the wave number, nandu_xishu and TD_static settings, and past wave 100
 * DuoQiang adds a monster from entry 8 alongside. State is shared through now_xiaobo, chuguai_ing
 * and next_time_CHUGUAI, and Update only mirrors that state to the top UI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameChuguai : MonoBehaviour {
	public Transform tran;
	/// <summary>
	/// Raised to the power 2.5 + TD_static.WEB_HP for monster health, but applied linearly to
	/// armour and magic resistance.
	/// </summary>
	public float nandu_xishu;//难度影响
	/// <summary>
	/// CHUGUAI's switch handles only 0, 1 and 2; any other value gives every monster no skill,
	/// bosses included.
	/// </summary>
	public int nandu ;//玩家选择的难度
	public CHUGUAIKOU chuguaikou;
	public bool game_start;
	public int now_bo;//现在波数
	public bool chuguai_ing;//正在出怪状态
	public float bo_cd;//每波间隔
	/// <summary>
	/// While chuguai_ing is false this is the rest before the next wave; while it is true it is the
	/// gap before the next single spawn.
	/// </summary>
	public float next_time_CHUGUAI;//下一波倒计时

	/// <summary>
	/// Entries are only summed by money_xs, so their order does not matter and anything above the
	/// 5% cap is lost.
	/// </summary>
	public List<lixi> bo_money_xs = new List<lixi>();//每波金币利息(当按等级结算的时候,可以更改)，利息百分比小数

	public int bo_money_jc;//每波金钱基础(当按等级结算的时候,可以更改)

	/// <summary>
	/// For example, entries 0.02, 0.02 and 0.03 sum to 0.07 and return 0.05; an empty list gives 0,
	/// which skips interest entirely.
	/// </summary>
	public float money_xs
	{
		get
		{
			float xs = 0;
			for (int i = 0;i<bo_money_xs.Count;i++)
			{
				xs += bo_money_xs[i].xs;
			}
			if (xs > 0.05f)//利息上限
			{
				xs = 0.05f;
			}
			return xs;
		}
	}

	/// <summary>
	/// Indexes 0 to 7 form the random wave pool, 8 is the extra group DuoQiang spawns after wave
	/// 100 and 9 is the boss entry, so the array needs at least ten entries.
	/// </summary>
	[SerializeField]
	private xiaobo[] xiaobo;
	private xiaobo now_xiaobo;//正在出怪的小波
	public Guai_JiNeng_enum gjn;//新怪技能

	public xiaobo Get_now_xiaobo()
    {
		return now_xiaobo;
    }
	/// <summary>
	/// A non-null value makes FixedUpdate skip wave selection and spawn from this group as soon as
	/// the timer expires.
	/// </summary>
	public void Set_now_xiaobo(xiaobo xb)
    {
		now_xiaobo = xb;
	}
	// Use this for initialization
	void Start ()
    {
        // Start runs once, so TD_static.chuguai_cd is added to the wave interval a single time.
        bo_cd += TD_static.chuguai_cd;
        GameData.gamedata.ui_top.uitext_bo(now_bo);
	}
	void Update()
    {
        // The text refreshes every fifth frame only; spawning itself happens in FixedUpdate.
        if (Time.frameCount % 5 == 0)
        {
            if (!game_start)
            {
                GameData.gamedata.ui_top.uitext_new_time("等待游戏" + "\n开始");
            }
            else
            {
                if (chuguai_ing)
                {
                    // The shown total must match the quota formula in CHUGUAI; for example a quota
                    // of 20 with guai_shu_chuguai at 5 shows 20 + 10 = 30, and 31 on a boss wave.
                    GameData.gamedata.ui_top.uitext_new_time("怪物来啦... " + "\n" + now_xiaobo.now_guai_shuliang + " / "
                        + ((int)(now_xiaobo.guai_shuliang + (TD_static.guai_shu_chuguai * 0.1f * now_xiaobo.guai_shuliang))
                        + (now_bo % 10 == 0 && TD_static.guai_shu_chuguai >= 5 ? 1 : 0)));
                }
                else
                {
                    GameData.gamedata.ui_top.uitext_new_time("下一波怪物" + "\n" + (int)next_time_CHUGUAI + "秒" + "\n后出现");
                }
            }
        }
    }

    void FixedUpdate ()
    {
        // The timer falls whenever the game is not stopped, even before game_start; inside
        // FixedUpdate Time.deltaTime is the fixed step, here scaled by UI_BIANSU.SU.
        if (!GameData.gamedata.Game_stop)
        {
            next_time_CHUGUAI -= Time.deltaTime * UI_BIANSU.SU;

        }
        if (!game_start)
        {
            return ;
        }
		if (next_time_CHUGUAI > 0)
        {
			return;
        }
        //以上为游戏等待出怪状态

        //开始选择下一波怪
        if (!chuguai_ing)
        {
            // Selection and spawning happen on separate steps: after XUANZE_CHUGUAI the timer is
            // still at or below zero, so the next FixedUpdate goes straight to CHUGUAI for the
            // first monster.
            if (now_xiaobo == null)
            {
                XUANZE_CHUGUAI();
				GameData.gamedata.ui_top.huantong_ui();
				return;
            }
        }
		 
		//开始出怪过程
		CHUGUAI();

    }
	void XUANZE_CHUGUAI()
    {
		// The reward uses the wave just finished, before now_bo is incremented: wave 40 gives 480
		// plus a quarter, 600; wave 80 gives 960; past wave 100 it is 0.
		int jiangli = 0;
		if (now_bo <= 100)
        {
			jiangli = now_bo*12;
			if (now_bo <= 50)
            {
				jiangli += jiangli / 4;
            }
        }
		if (jiangli > 0)
        {
            GameData.gamedata.gamesource.playsource(2, 1f, 1f);
            StartCoroutine(tishi_yanchi(1.0f, "奖励+"+jiangli,Color.yellow));
        }
        if (money_xs > 0)
        {
            // Interest on current gold is capped at 800, plus lixi_x when the lixi flag is set;
            // for example, 20000 gold at the 0.05 rate gives 1000, which is cut to 800.
            int x = (int)(GameData.gamedata.money * money_xs);
            int xianzhi = 800;
            if (GameData.gamedata.game_xkj.lixi)
            {
                xianzhi += GameData.gamedata.game_xkj.lixi_x;
            }
            if (x > xianzhi)
            {
                x = xianzhi;
            }
            jiangli += x;
            StartCoroutine(tishi_yanchi(2.0f, "利息+" + x, Color.yellow));
        }
		if (jiangli > 0)
        {
			GameData.gamedata.money += jiangli;
		}

        now_bo++;//下一波
        // Random.Range with ints excludes the upper bound, so the tiers pick skills 1–13, 1–14,
        // 1–15 and 1–18; each later check overrides the earlier ones.
        if (now_bo < 100)
		{
			gjn = (Guai_JiNeng_enum)Random.Range(1,14);
		}
		if (now_bo > 100)
		{
			gjn = (Guai_JiNeng_enum)Random.Range(1, 15);
		}
		if (now_bo > 150)
		{
			gjn = (Guai_JiNeng_enum)Random.Range(1, 16);
		}
		if (now_bo > 200)
		{
			gjn = (Guai_JiNeng_enum)Random.Range(1, 19);
		}
		GameData.gamedata.ui_top.ui_new();
        GameData.gamedata.ui_top.uitext_bo(now_bo);

        //1-100波基础怪物池
        if (now_bo > 0 && now_bo < 10)
        {
            now_xiaobo = xiaobo[0];
        }
        // Each band draws from a sliding window of pool indexes 0–7; waves ending in 0 fall in no
        // band and are handled by the boss block below.
        if (now_bo > 10 && now_bo < 20)
        {
            now_xiaobo = xiaobo[Random.Range(0,2)];
        }
        if (now_bo > 20 && now_bo < 30)
        {
            now_xiaobo = xiaobo[Random.Range(0, 3)];
        }
        if (now_bo > 30 && now_bo < 40)
        {
            now_xiaobo = xiaobo[Random.Range(1, 4)];
        }
        if (now_bo > 40 && now_bo < 50)
        {
            now_xiaobo = xiaobo[Random.Range(1, 5)];
        }
        if (now_bo > 50 && now_bo < 60)
        {
            now_xiaobo = xiaobo[Random.Range(2, 6)];
        }
        if (now_bo > 60 && now_bo < 70)
        {
            now_xiaobo = xiaobo[Random.Range(2, 7)];
        }
        if (now_bo > 70 && now_bo < 80)
        {
            now_xiaobo = xiaobo[Random.Range(3, 8)];
        }
        if (now_bo > 80 && now_bo < 90)
        {
            now_xiaobo = xiaobo[Random.Range(3, 8)];
        }
        if (now_bo > 90 && now_bo < 100)
        {
            now_xiaobo = xiaobo[Random.Range(4, 8)];
        }
		if (now_bo > 100)
		{
			now_xiaobo = xiaobo[Random.Range(4, 8)];
		}

		//Boss
		if (now_bo % 10 == 0)
        {
			// Entry 9 is shared, so its model and armour type are rewritten on each boss wave;
			// jia_lei takes one of the first four ShuXing values.
			now_xiaobo = xiaobo[9];
			now_xiaobo.guai_obj_on = Random.Range(0, GameData.gamedata.Guai.Length);
			now_xiaobo.jia_lei = (ShuXing)UnityEngine.Random.Range(0, 4);
            GameData.gamedata.gamesource.playsource(11, 1f, 4f);
			StartCoroutine(tishi_yanchi(3.0f, "第" + now_bo + "老板！！来啦", Color.magenta));
		}
        // The spawn counter restarts at zero; after wave 100 the extra group's counter restarts
        // too, so DuoQiang spawns a fresh set.
        now_xiaobo.now_guai_shuliang = 0;//选好一波怪了👿
		if (now_bo > 100)
		{
			xiaobo[8].now_guai_shuliang = 0;
		}
        chuguai_ing = true;
    }
	/// <summary>
	/// Shows a top prompt after cd seconds; the delays of 1, 2 and 3 seconds used above make the
	/// reward, interest and boss prompts appear one after another.
	/// </summary>
	IEnumerator tishi_yanchi(float cd, string nr, Color ys)
    {
        yield return new WaitForSeconds(cd);
        GameData.gamedata.ui_top.top_tishi(nr, ys);

	}
    void CHUGUAI()
    {
        if (now_xiaobo == null)
        {
            return;
        }
		////////////////////出怪逻辑
		if (now_bo > 100)
        {
			DuoQiang();
		}

		// The now_bo divisions are integer, so the boosts step every 10, 50 and 100 waves. At wave
		// 25, now_bo/10 is 2, giving a factor of 1.3, while the 50 and 100 terms stay at 1.
		long hp = (long)(now_xiaobo.hp * Mathf.Pow(nandu_xishu, 2.5f + TD_static.WEB_HP) * now_bo
			* (1 + (now_bo / 10) * (0.15f)) * Mathf.Pow(1.25f, now_bo / 50) * Mathf.Pow(1.4f, now_bo / 100));
		//血量随波数上涨

		int money = 0;
        if (now_bo <= 100)
        {
			// Up to wave 100, gold grows by 10% of base per wave, so wave 30 pays 4 times base;
			// later waves pay a flat 9 times base.
			money = (int)(now_xiaobo.money * (now_bo * 0.1 + 1));
		}
        else
        {
			money = now_xiaobo.money * 9;
		}
        
		//资产随回合增加

		int jia = (int)(now_xiaobo.jia * nandu_xishu * Mathf.Sqrt(1.0f + (now_bo / 10) * (1 + TD_static.WEB_JIA)));
		// Armour and magic resistance grow with the square root of completed tens of waves: at
		// wave 30 with WEB_JIA at 0 the factor is sqrt(4) = 2.
		int mokang = (int)(now_xiaobo.mokang * nandu_xishu * Mathf.Sqrt(1.0f + (now_bo / 10) * (1 + TD_static.WEB_JIA)));
		//护甲魔抗随回合开方增加
		if (TD_static.guai_shu_chuguai > 0)
        {
			// This is an integer percentage boost: with guai_shu_chuguai at 5, health rises to
			// 115% and armour and magic resistance to 110%; multiplying before dividing keeps the
			// rounding to one step.
			hp = hp * (100 + TD_static.guai_shu_chuguai * 3)/100;
			jia = jia * (100 + TD_static.guai_shu_chuguai * 2) / 100;
			mokang = mokang * (100 + TD_static.guai_shu_chuguai * 2) / 100;
		}
		//加入怪物群攻击加成

		Guai_JiNeng_enum GJ_ = Guai_JiNeng_enum.无;

		
		// Difficulty decides which monsters carry the rolled skill gjn: 0 gives it only to
		// boss-named groups, 1 also to every fifth monster, 2 to every third; the counter starts
		// at 0, so the first monster of a wave qualifies on 1 and 2.
		switch (nandu)
        {
			case 0:
				if (now_xiaobo.bo_name == "老板")
				{
					GJ_ = gjn;
				}
				break;
			case 1:
				if (now_xiaobo.bo_name == "老板")
				{
					GJ_ = gjn;
				}

				if (now_xiaobo.now_guai_shuliang % 5 == 0)
				{
					GJ_ = gjn;
				}
				break;
			case 2:
				if (now_xiaobo.bo_name == "老板")
				{
					GJ_ = gjn;
				}

				if (now_xiaobo.now_guai_shuliang % 3 == 0)
				{
					GJ_ = gjn;
				}
				break;
		}
		

		// The spawn position comes from chuguaikou and the rotation from tran; guai_obj_on selects
		// the prefab in GameData.gamedata.Guai.
		GuaiData guaidata = CHI.Get_CHI.Instantiate_GuaiData(GameData.gamedata.Guai[now_xiaobo.guai_obj_on],
				chuguaikou.chuguai_zuobiao(),tran.rotation);
        
        // Every 100th wave doubles health and size and raises armour and magic resistance by half.
        if(now_bo % 100 == 0)
        {
			guaidata.new_guai_shezhi(hp*2, now_xiaobo.jia_lei, (int)(jia*1.5f), (int)(mokang * 1.5f), now_xiaobo.speed, now_xiaobo.renkou, money,
		   	now_xiaobo.bo_name  , new Vector3(now_xiaobo.daxiao, now_xiaobo.daxiao, now_xiaobo.daxiao) * 2 , now_bo, GJ_);//设置怪物参数
		}
        else
        {
			guaidata.new_guai_shezhi(hp, now_xiaobo.jia_lei, jia, mokang, now_xiaobo.speed, now_xiaobo.renkou, money,
						   now_xiaobo.bo_name, new Vector3(now_xiaobo.daxiao, now_xiaobo.daxiao, now_xiaobo.daxiao), now_bo, GJ_);//设置怪物参数
		}

		guaidata.moxing = now_xiaobo.guai_obj_on;
		now_xiaobo.now_guai_shuliang ++;

        // The failure check receives the monster population as it was before this spawn is added.
        GameData.gamedata.gamevictory.shibai_jiancha(GameData.gamedata.nowGuai);
		GameData.gamedata.nowGuai += now_xiaobo.renkou;
		GameData.gamedata.maxGuai += now_xiaobo.renkou;//记录数据
		GameData.gamedata.ui_top.ui_new_nowguai();
        //魔改注册
        int ewai = 0;
        if (now_bo % 10 == 0)
        {
            if (TD_static.guai_shu_chuguai >= 5)
            {
                ewai = 1;
            }
        }
        // Once the count reaches the quota the wave ends: the timer resets to bo_cd, with 120
        // extra seconds after every 100th wave, and the save flag is set on every fifth wave.
        if (now_xiaobo.now_guai_shuliang >= now_xiaobo.guai_shuliang + (int)(TD_static.guai_shu_chuguai * 0.1f * now_xiaobo.guai_shuliang) + ewai)
        {
			chuguai_ing = false;
			now_xiaobo = null;
			next_time_CHUGUAI = bo_cd;
            if (now_bo % 100 == 0)
            {
                next_time_CHUGUAI += 120;
                StartCoroutine(tishi_yanchi(3.5f, "第100波老板关," + "休息时间+120秒.", Color.magenta));
            }
			if (now_bo % 5 == 0)
			{
				GameData.gamedata.now_save = true;
			}
            GameData.gamedata.gamevictory.tijiaorenwu(1, now_bo);
        }
        else
        {
			// When guai_shu_chuguai is set, the gap between spawns shrinks with the wave number:
			// wave 60 gives 70% of cd, and from wave 140 on the cap holds it at 30%.
			if (TD_static.guai_shu_chuguai > 0)
			{
				float xs = (now_bo/200f);
				if (xs > 0.7f)
                {
					xs = 0.7f;
                }
				next_time_CHUGUAI = now_xiaobo.cd*(1-xs);
			}
            else
            {
				next_time_CHUGUAI = now_xiaobo.cd;
            }
        }

	}
	/// <summary>
	/// Spawns one extra monster from entry 8 on each CHUGUAI call until its own quota is met.
	/// Unlike CHUGUAI, the quota here is compared without truncation or a boss extra. The TD_static
	/// boost is 4% per level on all three stats, gold past wave 100 is 11 times base, and the skill
	/// is always gjn.
	/// </summary>
	void DuoQiang()
    {
        if(xiaobo[8].now_guai_shuliang >= xiaobo[8].guai_shuliang + TD_static.guai_shu_chuguai * 0.1f * xiaobo[8].guai_shuliang)
        {
            return;
        }
        GuaiData guaidata = CHI.Get_CHI.Instantiate_GuaiData(GameData.gamedata.Guai[xiaobo[8].guai_obj_on],
				chuguaikou.chuguai_zuobiao(),tran.rotation);
		long hp = (long)(xiaobo[8].hp * Mathf.Pow(nandu_xishu, 2.5f+TD_static.WEB_HP) * now_bo
			* (1 + (now_bo / 10) * (0.15f)) * Mathf.Pow(1.25f, now_bo / 50)* Mathf.Pow(1.4f, now_bo / 100));
		int money = 0;
		if (now_bo <= 100)
		{
			money = (int)(xiaobo[8].money * (now_bo * 0.1 + 1));
		}
		else
		{
			money = xiaobo[8].money * 11;
		}
		int jia = (int)(xiaobo[8].jia * nandu_xishu * Mathf.Sqrt(1.0f + (now_bo / 10) * (1 + TD_static.WEB_JIA)));
		int mokang = (int)(xiaobo[8].mokang * nandu_xishu * Mathf.Sqrt(1.0f + (now_bo / 10) * (1 + TD_static.WEB_JIA)));
		if (TD_static.guai_shu_chuguai > 0)
		{
			hp = hp * (100 + TD_static.guai_shu_chuguai * 4)/100;
			jia = jia * (100 + TD_static.guai_shu_chuguai * 4) / 100;
			mokang = mokang * (100 + TD_static.guai_shu_chuguai * 4) / 100;
		}

		guaidata.new_guai_shezhi(hp, xiaobo[8].jia_lei, jia, mokang, xiaobo[8].speed, xiaobo[8].renkou, money,
					   xiaobo[8].bo_name, new Vector3(xiaobo[8].daxiao, xiaobo[8].daxiao, xiaobo[8].daxiao), now_bo, gjn);//设置怪物参数


		guaidata.moxing = xiaobo[8].guai_obj_on;
		xiaobo[8].now_guai_shuliang++;
		// The population passed to the failure check again excludes this monster, and the main
		// group's counter is left untouched.
		GameData.gamedata.gamevictory.shibai_jiancha(GameData.gamedata.nowGuai);
		GameData.gamedata.nowGuai += xiaobo[8].renkou;
		GameData.gamedata.maxGuai += xiaobo[8].renkou;//记录数据
		GameData.gamedata.ui_top.ui_new_nowguai();


	}
}
