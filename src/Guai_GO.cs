/*
 * Moves an enemy along a network of path markers and applies each marker's effect. FixedUpdate
 * stops the NavMeshAgent while the game is paused or the enemy is stunned, and counts the stun
 * down only when the game is not paused; the 霸体 skill clears any stun. When the enemy enters a
 * trigger on layer 16, the marker's tag picks the effect, and most cases send the enemy on to a
 * random entry of that marker's next_lubiao. The effects change the enemy's armour type, money,
 * health, resistances or scale, or move it through a portal.
 */
using UnityEngine;
using System;
using UnityEngine.AI;
using UnityEngine.UI;

public class Guai_GO : MonoBehaviour
{
    [SerializeField]
    NavMeshAgent nav;
    public Vector3 now_go;
    public float xuanyun_time = 0;//眩晕时间记录
    public GuaiData guaidata;//怪物数据

    void FixedUpdate()
    {
        if (guaidata.guai_jineng.get_guai_jineng == Guai_JiNeng_enum.霸体)
        {
            xuanyun_time = 0;
        }
        if (GameData.gamedata.Game_stop || xuanyun_time > 0)
        {
            nav.isStopped = true;
            // Stun time runs on Time.deltaTime scaled by game speed; inside FixedUpdate that is
            // the fixed step.
            if (GameData.gamedata.Game_stop == false) xuanyun_time -= Time.deltaTime * UI_BIANSU.SU;
        }
        else
        {
            nav.isStopped = false;
        }
    }

    /// <summary>
    /// Records the target and sets it as the agent's destination.
    /// </summary>
    public void go_nextlubiao(Vector3 lubiao)
    {
        this.now_go = lubiao;
        nav.SetDestination(lubiao);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 16)
        {  
            // Looked up once and used by every tag case below.
            LuBiao lubiao = CHI.Get_CHI.GetChi_LuBiao(other.gameObject);
            switch (other.tag)
            {
                case "LuBiao":
                    // Random.Range with int bounds excludes the upper bound, so each entry of
                    // next_lubiao can be chosen.
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    break;
                case "ChuanSongMen":
                    // Deactivating, moving and reactivating the object places it at a random exit;
                    // this portal also lowers the shibai limit by one and shows a notice.
                    this.gameObject.SetActive(false);
                    this.transform.position = lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position;
                    this.gameObject.SetActive(true);
                    if (GameData.gamedata.IS_Texiao == true)
                    {
                        GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[43], other.transform.position, new Quaternion());
                    }
                    GameData.gamedata.gamevictory.shibai -= 1;
                    GameData.gamedata.ui_top.ui_new();
                    GameData.gamedata.ui_top.top_tishi("怪物容纳上限-1", Color.red);
                    break;
                // Same jump as ChuanSongMen without the shibai change; the effect uses the
                // portal's rotation.
                case "ChuanSongMen_1":
                    this.gameObject.SetActive(false);
                    this.transform.position = lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position;
                    this.gameObject.SetActive(true);
                    if (GameData.gamedata.IS_Texiao == true)
                    {
                        GameData.gamedata.chu_GameObject(GameData.gamedata.Texiao_on[43], other.transform.position, other.transform.rotation);
                    }
                    break;
                case "SX_ZhuanHuan":
                    {
                        go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                        lubiao.dh.Play();
                        // Swaps the armour type in pairs: 地 and 火 trade places, as do 水 and 风;
                        // other types stay.
                        switch (guaidata.hujia_leixing)
                        {
                            case ShuXing.地:
                                guaidata.hujia_leixing = ShuXing.火;
                                break;
                            case ShuXing.水:
                                guaidata.hujia_leixing = ShuXing.风;
                                break;
                            case ShuXing.火:
                                guaidata.hujia_leixing = ShuXing.地;
                                break;
                            case ShuXing.风:
                                guaidata.hujia_leixing = ShuXing.水;
                                break;
                        }
                        guaidata.xuetiao.newxuetiao();
                    }
                    break;
                case "LuBiao_YH":
                    // The multiplier is 2, or 4 for the 老板 title, times 1.5 or 2 for the 有钱人
                    // skills. Example: Renkou 3, no title or skill, keji_now 2 give qian 6 and a
                    // gain of (int)(6 * 1.2 + 2) = 9.
                    float beishu;
                    if (guaidata.chenghao == "老板") beishu = 4;
                    else beishu = 2;
                    if (guaidata.guai_jineng.get_guai_jineng == Guai_JiNeng_enum.有钱人1) beishu *= 1.5f;
                    if (guaidata.guai_jineng.get_guai_jineng == Guai_JiNeng_enum.有钱人2) beishu *= 2;
                    int qian = (int)(guaidata.Renkou * beishu);
                    guaidata.money += (int)(qian * (1.0f + lubiao.gamekeji.keji_now * 0.1f) + lubiao.gamekeji.keji_now);
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    lubiao.dh.Play();
                    break;
                case "LuBiao_HP":
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    // Heals 30% of Hp_max, or 6% for the 老板 title, in integer math (1000 * 30 /
                    // 100 = 300), capped at Hp_max.
                    int huifu;
                    if (guaidata.chenghao == "老板") huifu = 6;
                    else huifu = 30;
                    guaidata.Hp_now += guaidata.Hp_max * huifu / 100;
                    if (guaidata.Hp_now > guaidata.Hp_max) guaidata.Hp_now = guaidata.Hp_max;
                    guaidata.xuetiao.newxuetiao();
                    lubiao.dh.Play();
                    break;
                case "LuBiao_JIA":
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    // Adds 10% plus 1 to each base, so 25 becomes 25 + 2 + 1 = 28. Scale grows by
                    // 10% while x is at most 8; once x is above 8, the next marker sets it to 8 on
                    // every axis.
                    guaidata.hujia_ += (int)(guaidata.hujia_* 0.1f) + 1;
                    guaidata.mokang_ += (int)(guaidata.mokang_ * 0.1f) + 1;
                    if (guaidata.tran.localScale.x > 8)
                    {
                        guaidata.tran.localScale = new Vector3(8f, 8f, 8f);
                    }
                    else
                    {
                        guaidata.tran.localScale *= 1.1f;
                    }
                    lubiao.dh.Play();
                    break;
                case "LuBiao_SX1":
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    // The SX1 to SX4 markers set a fixed armour type and refresh the bar.
                    guaidata.hujia_leixing = ShuXing.地;
                    guaidata.xuetiao.newxuetiao();
                    break;
                case "LuBiao_SX2":
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    guaidata.hujia_leixing = ShuXing.火;
                    guaidata.xuetiao.newxuetiao();
                    break;
                case "LuBiao_SX3":
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    guaidata.hujia_leixing = ShuXing.水;
                    guaidata.xuetiao.newxuetiao();
                    break;
                case "LuBiao_SX4":
                    go_nextlubiao(lubiao.next_lubiao[UnityEngine.Random.Range(0, lubiao.next_lubiao.Length)].position);
                    guaidata.hujia_leixing = ShuXing.风;
                    guaidata.xuetiao.newxuetiao();
                    break;
            }
        }
    }
}
