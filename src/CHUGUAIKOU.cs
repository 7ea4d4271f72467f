/*
 * Spawns monsters one per cooldown until the spawned count guaishui reaches the target guaishu.
 * The cd_ok flag is cleared on each spawn, and the CD coroutine sets it again after CD_time
 * seconds. Each spawn picks a random prefab from gamedata.Guai and a random point in chuguaidian,
 * adds the unit's Renkou to both GameData totals, gives it random stats and refreshes the top UI.
 * While the two counts are equal, every frame re-enables the four multiplier buttons.
 */
using UnityEngine;
using System.Collections;
public class CHUGUAIKOU : MonoBehaviour {

    #region 变量

    //---------------------//
    public GameData gamedata { get { return GameData.gamedata; } }
	//实例
	//---------------------//

	//---------------------//
	private bool cd_ok = true;

	public Button_chuguai ui_chuguai_button_x1;
	public Button_chuguai ui_chuguai_button_x10;
	public Button_chuguai ui_chuguai_button_x100;
	public Button_chuguai ui_chuguai_button_x1000;

	//---------------------//
	public Transform[] chuguaidian;
    public float CD_time;
    public int guaishu;
    public int guaishui;
    #endregion

    // Update is called once per frame
    void Update () {
        ChuGuai();//出怪方法
    }

    void ChuGuai()
    {
        // Both checks must pass: a spawn happens only while below guaishu and after the previous
        // cooldown has ended, so at most one spawn occurs per CD_time window.
        if (guaishui<guaishu&& cd_ok)
        {
            //动态添加一个怪物
            int guai_shuzu_1 = Random.Range(0, gamedata.Guai.Length);//随机色怪物序号
            Vector3 weizhi_1 = chuguaidian[Random.Range(0, chuguaidian.Length)].position;//出生位置
            GameObject guai_1 = gamedata.chu_GameObject(gamedata.Guai[guai_shuzu_1], weizhi_1, transform.rotation);//生成
            GuaiData g_guaidata = guai_1.GetComponent<GuaiData>();//获取怪物数据
            //总数，现在数量增加；
            gamedata.maxGuai += g_guaidata.Renkou;
            gamedata.nowGuai += g_guaidata.Renkou;
			g_guaidata.new_guai_shezhi(Random.Range(10000, 50000), (ShuXing)Random.Range(0, 3), Random.Range(10, 100), Random.Range(10, 100), Random.Range(5, 25), 1, 8, "测试怪-", new Vector3(1, 1, 1), 9999, Guai_JiNeng_enum.无); //怪物属性设置
			// Records the prefab index chosen above, so the unit keeps which entry of
			// gamedata.Guai it came from.
			g_guaidata.moxing = guai_shuzu_1;
            guaishui += 1;
			gamedata.ui_top.ui_new();//更新左上角
			cd_ok = false;
		    StartCoroutine(CD());
        }
		if (guaishu == guaishui)
		{

			chuguai_button_true(true);
		}
		
    }


    IEnumerator CD()
    {
        yield return new WaitForSeconds(CD_time);
        cd_ok = true;
    }
	public void chuguai_button_true(bool open)
	{
		ui_chuguai_button_x1.button_true(open);
		ui_chuguai_button_x10.button_true(open);
		ui_chuguai_button_x100.button_true(open);
		ui_chuguai_button_x1000.button_true(open);

	}

	public Vector3 chuguai_zuobiao()
	{
		return chuguaidian[Random.Range(0, chuguaidian.Length)].position;
	}


}
