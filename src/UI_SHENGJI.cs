/*
 * Redraws a detail and upgrade panel for the unit held in tadata on every frame. Update calls NEW,
 * which hides the panel when tadata is null; otherwise it writes stat totals, level and
 * experience, target-lock mode, passive and combo skill icons, evolution and sell buttons, buff
 * icons and active-skill buttons. When db_tadata is set, NEW compares several of its base stats
 * with the template found in GameData.gamedata.Ta at tadata.moxing and appends coloured
 * percentages. The click handlers spend points, cycle the lock mode, toggle bulk spending and fire
 * active skills, then call NEW so the panel updates in the same frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_SHENGJI : MonoBehaviour
{
    public Text Text_shuxing;
    public Text Text_name;
    public Text Text_shadi;
    public RectTransform exp;
    public Text Text_exp_text;

    public Text Text_dengji;
    public Text Text_biye;
    public Text Text_biye_0;

    public Text Text_chanshu;
    public Text Text_gongji;
    public Text Text_sudu;
    public Text Text_fanwei;
    public Text Text_jineng;

    public Text Text_Baoji_lv;
    public Text Text_Baoji_sh;

    public Text Text_zong_dengji;

    public Text Text_dancang;
    public Text Text_huandan;

    public Text Text_beidong_fenjie;
    public Text Text_sueiji_fenjie;

    /// <summary>
    /// NEW writes indexes 0 to 8 of these four lists, so each needs at least nine entries. Only the
    /// max images are hidden for unused slots; a min image keeps its old sprite.
    /// </summary>
    public List<Image> beidong_max;
    public List<Image> beidong_min;
    public List<Image> sueiji_max;
    public List<Image> sueiji_min;

    /// <summary>
    /// These strings are rebuilt on each NEW. click_jiadian passes them to zhuxi, so zhuxi shows
    /// the text from the last redraw.
    /// </summary>
    public string xx_gongji;
    public string xx_sudu;
    public string xx_fanwei;
    public string xx_jineng;
    public string xx_exp;
    public string xx_chengzhang;
    public string xx_baoji_lv;
    public string xx_baoji_sh;

    public string xx_teshu1;
    public string xx_teshu2;
    public string xx_teshu3;
    public string xx_beidong;

    public Text Text_gong_ji;
    public Text Text_gong_money;

    public Text Text_su_ji;
    public Text Text_su_money;

    public Text Text_fan_ji;
    public Text Text_fan_money;

    public Text Text_ji_ji;
    public Text Text_ji_money;

    public Text Text_mai_money;

    /// <summary>
    /// The unit being shown. When it is null, NEW deactivates this panel.
    /// </summary>
    public TaData tadata;
    /// <summary>
    /// Unit used for the percentage comparison against its template. When it is null, no
    /// percentages are appended; button_fencha_shengji_quxiao sets it back to null.
    /// </summary>
    public TaData db_tadata;




    /// <summary>
    /// Evolution choice buttons. NEW hides all of them, then reactivates the first one to five
    /// according to tadata.Upgrade_weapons.Count.
    /// </summary>
    public List<BUTTON_fencha_shengji> button_fencha_shengji;
    public BUTTON_fencha_shengji button_biye;

    public BUTTON_chushou button_chushou;

    public Button button_j_gong;
    public Button button_j_sudu;
    public Button button_j_fanwei;
    public Button button_j_zhihui;
    public Text text_j_gong;
    public Text text_j_sudu;
    public Text text_j_fanwei;
    public Text text_j_zhihui;


    public Button yijian_jiadian;
    public Image yijian_jiadian_img;

    public Text shuxingdian;

    public zhuxi zhuxi;


    public GameObject shengji_fanweikuang;
    public GameObject shengji_fanweikuang_;
    public Button jili_button;
    public Image jili_zhe;

    public Button guwu_button;
    public Image guwu_zhe;

    public Button chengzhang_button;
    public Image chengzhang_zhe;

    public Button tounao_button;
    public Image tounao_zhe;

    public Button fanwei_button;
    public Image fanwei_zhe;


    /// <summary>
    /// Rebuilt from scratch on each NEW, and its order decides which buff_ui slot each icon takes.
    /// </summary>
    public List<BUFF> buff = new List<BUFF>();

    /// <summary>
    /// Filled in the same order as the active jineng_button slots, so click_jineng_1(u) reaches the
    /// skill behind button u.
    /// </summary>
    public List<JiNeng> zd_jineng;

    /// <summary>
    /// These four arrays are indexed together by the slot counter in NEW.
    /// </summary>
    public Button[] jineng_button;
    public Image[] jineng_tu;
    public Image[] jineng_zhe;
    public Image[] jineng_bian;



    public BUFF_UI[] buff_ui;
    public Text suoding;
    void Start () {
        

        // Only sets the toggle icon colour from the saved preference; GameData.gamedata.IS_Jiadian
        // is not touched here.
        if(PlayerPrefs.GetInt("IS_Jiadian")==1)
         {
             yijian_jiadian_img.color = Color.green;
         }
         else
         {
            yijian_jiadian_img.color = Color.grey;
         }  
	}
	
	// Update is called once per frame
	void Update () {
        // Running NEW every frame keeps all text current without any change events.
        NEW();
	}


    public void NEW()
    {

        // With no unit to show, the panel turns itself off, and Update stops running until
        // something reactivates it.
        if (tadata == null)
        {
            gameObject.SetActive(false);
            return;
        }

        // Values 0 to 3 match the cycle in click_suoding. Any other value leaves the label
        // unchanged from the previous frame.
        switch (tadata.suoding)
        {

            case 0:
                suoding.text = "默认锁定";
                suoding.color = Color.white;
            break;

            case 1:
                suoding.text = "锁定老板";
                suoding.color = Color.red;
            break;
            case 2:
                suoding.text = "随机锁定";
                suoding.color = Color.yellow;
            break;

            case 3:
                suoding.text = "乱射";
                suoding.color = Color.cyan;
            break;


        }


        // Each string pairs a total with its base value and the points spent, for the explanation
        // that zhuxi shows after a point is added.
        xx_gongji = tadata.zong_Gongji + "=\n基础攻击" + tadata.JICHU_gongJi + "*点数" + tadata.ZUEIHOU_gongji + "%+(技能)";
        xx_sudu = tadata.zong_sudu + "=\n基础攻速" + tadata.JICHU_sudu + "*点数" + tadata.ZUEIHOU_sudu +"%+(技能)";
        xx_fanwei = tadata.zong_fanwei + "=\n基础范围" + tadata.JICHU_fanwei + "*点数" + tadata.ZUEIHOU_fanwei + "%+(技能)";
        xx_jineng = tadata.zong_jineng + "=\n基础智慧" + tadata.JICHU_jineng + "*点数" + tadata.ZUEIHOU_jineng + "%+(技能)";

        // The requirement for the next level is TD_static.jingyan(dengji) scaled by
        // jingyan_beishu. At or above zong_maxdengji the requirement is replaced by a MAX marker.
        if (tadata.dengji < tadata.zong_maxdengji)
        {
            xx_exp = "经验值 " + tadata.exp + " / " + TD_static.jingyan(tadata.dengji) * tadata.jingyan_beishu + " / 最高等级" + tadata.zong_maxdengji;
        }
        else
        {
            xx_exp = "经验值 " + tadata.exp + " / M A X / 最高等级" + tadata.zong_maxdengji;
        }


        // Other ShuXing values keep whatever colour the label already had.
        switch (tadata.shuxing)
        {
            case ShuXing.地:
                Text_shuxing.color = Color.green;
                break;

            case ShuXing.水:
                Text_shuxing.color = Color.blue;
                break;

            case ShuXing.火:
                Text_shuxing.color = Color.red;
                break;

            case ShuXing.风:
                Text_shuxing.color = Color.yellow;
                break;
        }


        // The four stat buttons and the bulk toggle can be pressed only while unspent points
        // remain (SJD_Now above zero).
        if (tadata.SJD_Now > 0)
        {
            button_j_gong.interactable = true;
            button_j_sudu.interactable = true;
            button_j_fanwei.interactable = true;
            button_j_zhihui.interactable = true;
            yijian_jiadian.interactable = true;
        }
        else
        {
            button_j_gong.interactable = false;
            button_j_sudu.interactable = false;
            button_j_fanwei.interactable = false;
            button_j_zhihui.interactable = false;
            yijian_jiadian.interactable = false;
        }


        // In bulk mode the labels end with a doubled plus sign, which marks that a click spends
        // every point. The Replace calls turn any literal backslash-n sequence into a real line
        // break.
        if (GameData.gamedata.IS_Jiadian)
        {
            text_j_gong.text = tadata.ZUEIHOU_gongji + "\n攻++";
            text_j_gong.text = text_j_gong.text.Replace(@"\n", "\n");
            text_j_sudu.text = tadata.ZUEIHOU_sudu + "\n速++";
            text_j_sudu.text = text_j_sudu.text.Replace(@"\n", "\n");
            text_j_fanwei.text = tadata.ZUEIHOU_fanwei + "\n范++";
            text_j_fanwei.text = text_j_fanwei.text.Replace(@"\n", "\n");
            text_j_zhihui.text = tadata.ZUEIHOU_jineng + "\n智++";
            text_j_zhihui.text = text_j_zhihui.text.Replace(@"\n", "\n");
        }
        else
        {
            text_j_gong.text = tadata.ZUEIHOU_gongji + "\n攻+";
            text_j_gong.text = text_j_gong.text.Replace(@"\n", "\n");
            text_j_sudu.text = tadata.ZUEIHOU_sudu + "\n速+";
            text_j_sudu.text = text_j_sudu.text.Replace(@"\n", "\n");
            text_j_fanwei.text = tadata.ZUEIHOU_fanwei + "\n范+";
            text_j_fanwei.text = text_j_fanwei.text.Replace(@"\n", "\n");
            text_j_zhihui.text = tadata.ZUEIHOU_jineng + "\n智+";
            text_j_zhihui.text = text_j_zhihui.text.Replace(@"\n", "\n");
        }



        Text_chanshu.text = "点数("+tadata.SJD_Now+") - - - - - - - - -";



        shuxingdian.text = "("+tadata.SJD_Now+")";

        Text_shuxing.text = "" + tadata.shuxing ;
        Text_name.text = tadata.ta_name + "";

        Text_dengji.text = "" + tadata.dengji ;

        Text_zong_dengji.text = "总等级 - " + tadata.zong_dengji;

        Text_shadi.text = tadata.Shadi + "";



        string str_gj_ = "";
        string str_sd_ = "";
        string str_fw_ = "";
        string str_nl_ = "";
        string str_dc_ = "";
        string str_hd_ = "";


        // Each ratio is the compared unit's base value divided by the template's. For example, an
        // attack of 120 against a template of 100 gives 1.2, which is shown as a green "*120%"; an
        // equal value is white and a lower one is red.
        if (db_tadata != null)
        {
            // The template is the component on the prefab in GameData.gamedata.Ta at index
            // tadata.moxing.
            TaData ta_STANDARD = GameData.gamedata.Ta[tadata.moxing].GetComponent<TaData>();


            float db_gj, db_sd, db_fw, db_nl, db_dc, db_hd;

            db_gj = (float)db_tadata.JICHU_gongJi / (float)ta_STANDARD.JICHU_gongJi;
            db_sd = db_tadata.JICHU_sudu / ta_STANDARD.JICHU_sudu;
            db_fw = (float)db_tadata.JICHU_fanwei / (float)ta_STANDARD.JICHU_fanwei;
            db_nl = (float)db_tadata.JICHU_jineng / (float)ta_STANDARD.JICHU_jineng;
            db_dc = (float)db_tadata.DNACANG_MAX / (float)ta_STANDARD.DNACANG_MAX;
            db_hd = db_tadata.DNACANG_HUANDAN_sudu / ta_STANDARD.DNACANG_HUANDAN_sudu;

            if (db_gj > 1)
            {
                str_gj_ = "<color=#00FF00FF>*" + (db_gj * 100).ToString("0") + "%</color>";
            }
            else if (db_gj == 1)
            {
                str_gj_ = "<color=#FFFFFFFF>*" + (db_gj * 100).ToString("0") + "%</color>";
            }
            else
            {
                str_gj_ = "<color=#FF0000FF>*" + (db_gj * 100).ToString("0") + "%</color>";
            }


            if (db_sd > 1)
            {
                str_sd_ = "<color=#00FF00FF>*" + (db_sd * 100).ToString("0") + "%</color>";
            }
            else if (db_sd == 1)
            {
                str_sd_ = "<color=#FFFFFFFF>*" + (db_sd * 100).ToString("0") + "%</color>";
            }
            else
            {
                str_sd_ = "<color=#FF0000FF>*" + (db_sd * 100).ToString("0") + "%</color>";
            }


            if (db_fw > 1)
            {
                str_fw_ = "<color=#00FF00FF>*" + (db_fw * 100).ToString("0") + "%</color>";
            }
            else if (db_fw == 1)
            {
                str_fw_ = "<color=#FFFFFFFF>*" + (db_fw * 100).ToString("0") + "%</color>";
            }
            else
            {
                str_fw_ = "<color=#FF0000FF>*" + (db_fw * 100).ToString("0") + "%</color>";
            }


            if (db_nl > 1)
            {
                str_nl_ = "<color=#00FF00FF>*" + (db_nl * 100).ToString("0") + "%</color>";
            }
            else if (db_nl == 1)
            {
                str_nl_ = "<color=#FFFFFFFF>*" + (db_nl * 100).ToString("0") + "%</color>";
            }
            else
            {
                str_nl_ = "<color=#FF0000FF>*" + (db_nl * 100).ToString("0") + "%</color>";
            }

            if (db_dc > 1)
            {
                str_dc_ = "<color=#00FF00FF>*" + (db_dc * 100).ToString("0") + "%</color>";
            }
            else if (db_dc == 1)
            {
                str_dc_ = "<color=#FFFFFFFF>*" + (db_dc * 100).ToString("0") + "%</color>";
            }
            else
            {
                str_dc_ = "<color=#FF0000FF>*" + (db_dc * 100).ToString("0") + "%</color>";
            }


            // For the huandan ratio the colours are reversed: above 1 is red and below 1 is green.
            if (db_hd > 1)
            {
                str_hd_ = "<color=#FF0000FF>*" + (db_hd * 100).ToString("0") + "%</color>";
            }
            else if (db_hd == 1)
            {
                str_hd_ = "<color=#FFFFFFFF>*" + (db_hd * 100).ToString("0") + "%</color>";
            }
            else
            {
                str_hd_ = "<color=#00FF00FF>*" + (db_hd * 100).ToString("0") + "%</color>";
            }

        }


        



        Text_gongji.text = "" + tadata.zong_Gongji +" "+ str_gj_ ;


        // A total speed of exactly 20 gets the max label; any other value is shown with two
        // decimals.
        if (tadata.zong_sudu == 20)
            Text_sudu.text = "" + tadata.zong_sudu + "(最大)" +" "+ str_sd_;
        else
            Text_sudu.text = "" + tadata.zong_sudu.ToString("0.00") +" "+ str_sd_;
        Text_fanwei.text = "" + tadata.zong_fanwei + " "+ str_fw_ ;
        Text_jineng.text = "" + tadata.zong_jineng +" "+  str_nl_ ;

        // The two row captions depend on the unit kind. A kind not listed keeps the previous
        // captions.
        switch (tadata.ta_fl)
        {
            case TA_FL.喷射:
                Text_dancang.text = "容量";
                Text_huandan.text = "换气";
                break;

            case TA_FL.弓:
                Text_dancang.text = "箭筒";
                Text_huandan.text = "换箭";
                break;

            case TA_FL.战术:
                Text_dancang.text = "数据";
                Text_huandan.text = "流量";
                break;


            case TA_FL.枪:
                Text_dancang.text = "弹夹";
                Text_huandan.text = "换弹";
                break;

             case TA_FL.炸弹:
                Text_dancang.text = "弹夹";
                Text_huandan.text = "换弹";
                break;

            case TA_FL.能量:
                Text_dancang.text = "能量";
                Text_huandan.text = "充能";
                break;

            case TA_FL.辅助:
                Text_dancang.text = "库存";
                Text_huandan.text = "库存";
                break;

            case TA_FL.近战:
                Text_dancang.text = "体力";
                Text_huandan.text = "回复";
                break;
        }
        
        // These two texts show current DANCANG against zong_dancangmax, and zong_huandansudu, each
        // followed by its comparison percentage.
        Text_Baoji_lv.text = tadata.DANCANG + " / " + tadata.zong_dancangmax +" "+ str_dc_;

        Text_Baoji_sh.text = tadata.zong_huandansudu.ToString("0.00") +" "+ str_hd_;




        Text_sueiji_fenjie.text = "组合技能("+tadata.sueiji.Count+")- - - - - - ";

        Text_beidong_fenjie.text = "被动技能(" + tadata.beidong.Count + ")- - - - - - ";

        // Nine icon slots are filled from the start of tadata.beidong. Entries beyond the ninth
        // are not drawn, although the header above shows the full count.
        for (int i = 0; i < 9; i++)
        {
            if (i < tadata.beidong.Count)
            {
                beidong_max[i].gameObject.SetActive(true);
                beidong_max[i].sprite = tadata.beidong[i].get_jineng_tubiao();
                beidong_max[i].GetComponent<Outline>().effectColor = tadata.beidong[i].get_jineng_color();
                beidong_min[i].sprite = tadata.beidong[i].get_jineng_tubiao();
            }
            else
            {
                beidong_max[i].gameObject.SetActive(false);
            }
        }

        // This loop fills the combo skill slots from tadata.sueiji in the same way as the passive
        // loop.
        for (int i = 0; i < 9; i++)
        {
            if (i < tadata.sueiji.Count)
            {
                sueiji_max[i].gameObject.SetActive(true);
                sueiji_max[i].sprite = tadata.sueiji[i].get_jineng_tubiao();
                sueiji_max[i].GetComponent<Outline>().effectColor = tadata.sueiji[i].get_jineng_color();
                sueiji_min[i].sprite = tadata.sueiji[i].get_jineng_tubiao();
            }
            else
            {
                sueiji_max[i].gameObject.SetActive(false);
            }
        }






        // The bar width is 200 times the share of the requirement reached. For example, exp 50
        // against a requirement of 200 gives 0.25, which is width 50 and the text "25.00%". The
        // height keeps the bar's current rect height.
        if (tadata.dengji < tadata.zong_maxdengji)
        {
            Vector2 new_sca;
            new_sca.x = (tadata.exp / (TD_static.jingyan(tadata.dengji) * tadata.jingyan_beishu)) * 200;
            new_sca.y = exp.rect.height;
            exp.sizeDelta = new_sca;
            Text_exp_text.text = ((tadata.exp / (TD_static.jingyan(tadata.dengji) * tadata.jingyan_beishu)) * 100).ToString("0.00") + "%";
        }
        else
        {
            Vector2 new_sca;
            new_sca.x = 200;
            new_sca.y = exp.rect.height;
            exp.sizeDelta = new_sca;
            Text_exp_text.text = "最大等级";
        }

        // Units of these two kinds always show a full bar and the max-level text, whatever their
        // level.
        if(tadata.ta_fl == TA_FL.辅助 || tadata.ta_fl == TA_FL.战术)
        {
            Vector2 new_sca;
            new_sca.x = 200;
            new_sca.y = exp.rect.height;
            exp.sizeDelta = new_sca;
            Text_exp_text.text = "最大等级";
        }



        // All evolution buttons are hidden first, so a unit with fewer options shows no buttons
        // left over from an earlier unit.
        for (int i = 0; i < button_fencha_shengji.Count; i++)
        {
            button_fencha_shengji[i].gameObject.SetActive(false);
        }


        //进化列表的按钮创建

        if (tadata.diji != null)
        {
            // For a count from 1 to 5, the first that many buttons get the template prefab named
            // by each Upgrade_weapons id and refresh themselves. A count of 0, or above 5, leaves
            // them all hidden. None of this runs when diji is null.
            switch (tadata.Upgrade_weapons.Count)
            {
                case 0:
                break;

                case 1:
                    button_fencha_shengji[0].gameObject.SetActive(true);
                    button_fencha_shengji[0].new_tadata = GameData.gamedata.Ta[tadata.Upgrade_weapons[0]].GetComponent<TaData>();
                    button_fencha_shengji[0].NEW();
                break;

                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        button_fencha_shengji[i].gameObject.SetActive(true);
                        button_fencha_shengji[i].new_tadata = GameData.gamedata.Ta[tadata.Upgrade_weapons[i]].GetComponent<TaData>();
                        button_fencha_shengji[i].NEW();
                    }
                break;

                case 3:
                    for (int i = 0; i < 3; i++)
                    {
                        button_fencha_shengji[i].gameObject.SetActive(true);
                        button_fencha_shengji[i].new_tadata = GameData.gamedata.Ta[tadata.Upgrade_weapons[i]].GetComponent<TaData>();
                        button_fencha_shengji[i].NEW();
                    }
                break;

                case 4:
                    for (int i = 0; i < 4; i++)
                    {
                        button_fencha_shengji[i].gameObject.SetActive(true);
                        button_fencha_shengji[i].new_tadata = GameData.gamedata.Ta[tadata.Upgrade_weapons[i]].GetComponent<TaData>();
                        button_fencha_shengji[i].NEW();
                    }
                break;

                case 5:
                    for (int i = 0; i < 5; i++)
                    {
                        button_fencha_shengji[i].gameObject.SetActive(true);
                        button_fencha_shengji[i].new_tadata = GameData.gamedata.Ta[tadata.Upgrade_weapons[i]].GetComponent<TaData>();
                        button_fencha_shengji[i].NEW();
                    }
                break;
            }
        }

        // The sell button is shown only when diji is set, the same condition that guards the
        // evolution buttons.
        if (tadata.diji == null)
        {
            button_chushou.gameObject.SetActive(false);
        }
        else
        {
            button_chushou.gameObject.SetActive(true);
        }
      

        // The sell price shown is maichu_money divided by 2.
        Text_mai_money.text = tadata.maichu_money / 2 + "";



        //显示BUFF

        buff.Clear();

        // Each entry is an icon from GameData.gamedata.tupian, a number and a tint. The soul buff
        // counts only while its timer is above zero and linhun is set.
        if (tadata.linhun != null && tadata.linhun_BUFF_time > 0)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[88], (int)tadata.linhun_BUFF_time, Color.magenta));
        }

        // Aura buffs pass 0 as their number, so the buff display below shows them with no number.
        if (tadata.Guanghuan_gongji_time > 0)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[20], 0, Color.red));
        }

        if (tadata.Guanghuan_sudu_time > 0)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[21], 0, Color.green));
        }

        if (tadata.Guanghuan_fanwei_time > 0)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[22], 0, Color.cyan));
        }

        if (tadata.Guanghuan_jineng_time > 0)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[23], 0, Color.magenta));
        }

        if (tadata.Guanghuan_chongneng_time > 0)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[49], 0, Color.white));
        }
        if (tadata.tuhao_jc_time > 0)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[57], (int)tadata.tuhao_jc_time , Color.yellow));
        }


        // For these buff objects, the number shown is their dle value truncated to an int.
        if (tadata.jili != null)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[28], (int)tadata.jili.dle, Color.yellow));
        }
            
        if (tadata.guwu != null)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[27], (int)tadata.guwu.dle, Color.red));
        }

        if (tadata.chengzhang != null)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[29], (int)tadata.chengzhang.dle, Color.red));
        }

        if (tadata.tounao != null)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[62], (int)tadata.tounao.dle, Color.blue));
        }
            
        if (tadata.fanwei != null)
        {
            buff.Add(new BUFF(GameData.gamedata.tupian[4], (int)tadata.fanwei.dle, Color.white));
        }














        // zd_index counts the active-skill slots used so far, so the second skill takes slot 1
        // only if the first skill was shown.
        zd_jineng.Clear();

        int zd_index = 0;

        for(int i=0;i< jineng_button.Length; i++)
        {
            jineng_button[i].gameObject.SetActive(false);
        }



        // This skill gets a slot only when it is one of the three 乾坤 levels, and its button is
        // always pressable. While texiao_huihuo_IS is true, the border turns yellow and the skill
        // is also added to the buff icons.
        if(tadata.texiao_huihuo != null)
        {
            if( tadata.texiao_huihuo.get_jineng == jineng.乾坤1 || tadata.texiao_huihuo.get_jineng == jineng.乾坤2 || tadata.texiao_huihuo.get_jineng == jineng.乾坤3)
            {
                jineng_button[zd_index].gameObject.SetActive(true);
                jineng_button[zd_index].interactable = true;
                jineng_tu[zd_index].sprite = tadata.texiao_huihuo.get_jineng_tubiao();
                jineng_tu[zd_index].color = tadata.texiao_huihuo.get_jineng_color();

                if(tadata.texiao_huihuo_IS == true)
                {
                    jineng_bian[zd_index].color = Color.yellow;
                    buff.Add(new BUFF(tadata.texiao_huihuo.get_jineng_tubiao(), 0, tadata.texiao_huihuo.get_jineng_color()));
                }
                else
                {
                    jineng_bian[zd_index].color = Color.white;
                }


                zd_index++;
                zd_jineng.Add(tadata.texiao_huihuo);
            }
        }

        // This skill's button can be pressed only when texiao_tuhao_nowcd has reached zero or
        // below; otherwise the border turns grey and the button is disabled.
        if (tadata.texiao_tuhao != null)
        {
            if (tadata.texiao_tuhao.get_jineng == jineng.土豪1 || tadata.texiao_tuhao.get_jineng == jineng.土豪2 || tadata.texiao_tuhao.get_jineng == jineng.土豪3)
            {
                jineng_button[zd_index].gameObject.SetActive(true);
                jineng_tu[zd_index].sprite = tadata.texiao_tuhao.get_jineng_tubiao();
                jineng_tu[zd_index].color = tadata.texiao_tuhao.get_jineng_color();

                if (0 >= tadata.texiao_tuhao_nowcd)
                {
                    jineng_bian[zd_index].color = Color.yellow;
                    jineng_button[zd_index].interactable = true;
                }
                else
                {
                    jineng_bian[zd_index].color = Color.gray;
                    jineng_button[zd_index].interactable = false;
                }

                zd_index++;
                zd_jineng.Add(tadata.texiao_tuhao);
            }
        }















        //显示BUFF

        for (int i = 0; i < buff_ui.Length; i++)
        {
            // Buffs beyond buff_ui.Length are not drawn. Icons are tinted with their colour at
            // 0.75 alpha, and a number of 0 is shown as empty text.
            if (i < buff.Count)
            {
                buff_ui[i].buff.SetActive(true);
                buff_ui[i].tu.sprite = buff[i].g_tu;
                Color c = buff[i].g_co;
                c.a = 0.75f;
                buff_ui[i].tu.color = c;

                if (buff[i].g_text != 0)
                {
                    buff_ui[i].text.text = buff[i].g_text + "";
                }
                else
                {
                    buff_ui[i].text.text = "";
                }
                
            }
            else
            {
                // Unused slots are hidden and cleared, so no icon from a previous frame stays
                // behind.
                buff_ui[i].buff.SetActive(false);
                buff_ui[i].tu.sprite = null;
                buff_ui[i].text.text = "";
            }
        }



    }




    /// <summary>
    /// Clears the selection state: it resets the highlight on every evolution button and on the
    /// sell button, destroys any range preview object through shan_GameObject, and clears db_tadata
    /// so the comparison percentages disappear on the next redraw.
    /// </summary>
    public void button_fencha_shengji_quxiao()
    {
        for (int i = 0; i < button_fencha_shengji.Count; i++)
        {
            button_fencha_shengji[i].is_button = false;
            button_fencha_shengji[i].the_image.color = button_fencha_shengji[i].button_0;
        }

        button_chushou.is_button = false;
        button_chushou.img.color = button_chushou.button_0;




        if (shengji_fanweikuang_)
        {
            GameData.gamedata.shan_GameObject(shengji_fanweikuang_);
            shengji_fanweikuang_ = null;
        }

        db_tadata = null;

    }


    /// <summary>
    /// Spends points on one stat: i is 1 for attack, 2 for speed, 3 for range and 4 for jineng. In
    /// bulk mode every unspent point goes to that stat; for example, with SJD_Now 5 the stat gains
    /// 5 and SJD_Now drops to 0. Otherwise the stat gains one point.
    /// </summary>
    public void click_jiadian(int i)
    {
        if (tadata.SJD_Now <= 0)
            return;


        int dianshu = 0;

        if(GameData.gamedata.IS_Jiadian == true)
        {
            dianshu = tadata.SJD_Now;
        }
        else
        {
            dianshu = 1;
        }


        // zhuxi receives the xx_ string built by the previous NEW, which is from before this
        // spend. Any other value of i spends nothing, but zhuxi is still shown and the sound still
        // plays.
        switch (i)
        {
            case 1:
                tadata.SJD_Now-=dianshu;
                tadata.ZUEIHOU_gongji+= dianshu;
                zhuxi.NEW(xx_gongji, Color.white);
                break;

            case 2:
                tadata.SJD_Now-=dianshu;
                tadata.ZUEIHOU_sudu+= dianshu;
                zhuxi.NEW(xx_sudu, Color.white);
                break;

            case 3:
                tadata.SJD_Now-=dianshu;
                tadata.ZUEIHOU_fanwei+= dianshu;
                zhuxi.NEW(xx_fanwei, Color.white);
                // After a range change, leida.Chu is called.
                tadata.leida.Chu();
                break;

            case 4:
                tadata.SJD_Now-=dianshu;
                tadata.ZUEIHOU_jineng += dianshu;
                zhuxi.NEW(xx_jineng, Color.white);
                break;
        }


        zhuxi.gameObject.SetActive(true);

        GameData.gamedata.gamesource.playsource(8, 1, 1);

        // z_data runs before NEW, so that NEW reads the recalculated totals.
        tadata.z_data();

        NEW();
    }




    /// <summary>
    /// Cycles the lock mode 0, 1, 2, 3 and back to 0, which are the four cases labelled in NEW.
    /// </summary>
    public void click_suoding()
    {
        tadata.suoding++;
        if(tadata.suoding > 3)
        {
            tadata.suoding = 0;
        }

        GameData.gamedata.gamesource.playsource(8, 1, 1);

        NEW();

    }

    /// <summary>
    /// Flips bulk spending for the game and saves it to PlayerPrefs as 1 or 0, which Start reads to
    /// colour the icon.
    /// </summary>
    public void click_yijian_jiadian()
    {
        GameData.gamedata.IS_Jiadian = !GameData.gamedata.IS_Jiadian;
        if (GameData.gamedata.IS_Jiadian)
        {
            PlayerPrefs.SetInt("IS_Jiadian", 1);
            yijian_jiadian_img.color = Color.green;
        }
        else
        {
            PlayerPrefs.SetInt("IS_Jiadian", 0);
            yijian_jiadian_img.color = Color.grey;
        }

        GameData.gamedata.gamesource.playsource(8, 1, 1);

        NEW();

    }







    /// <summary>
    /// u is a slot index from NEW's active-skill layout and selects the matching entry in
    /// zd_jineng.
    /// </summary>
    public void click_jineng_1(int u)
    {
        zd_jineng[u].zhudong();


        GameData.gamedata.gamesource.playsource(8, 1, 1);
        NEW();
    }
}
