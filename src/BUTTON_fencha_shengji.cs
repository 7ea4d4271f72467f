using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Evolution choice button (分叉升级) of the upgrade panel; new_tadata is the target's prefab. The
/// first press marks it and lets the panel compare, the second evolves the tower.
/// </summary>
public class BUTTON_fencha_shengji : MonoBehaviour
{
    public TaData new_tadata;
    public bool is_button;
    public Image the_image;
    public Color button_0;
    public Color button_1 = Color.green;
    public Text Text_name;
    public Text Text_money;

    public void NEW()
    {
        Text_name.text = new_tadata.ta_name;
        Text_money.text = new_tadata.mairu_money + "";
    }

    public void click_shengji()
    {
        GameData gd = GameData.gamedata;
        UI_SHENGJI shengji = gd.gamectrl.UI_SHENGJI;
        TaData ta = shengji.tadata;
        gd.gamesource.playsource(8, 1, 1);
        if (!is_button)
        {
            // Only one choice is marked at a time. The preview ring shows the target's range with
            // the tower's points, scaled like GameCtrl's range marker.
            shengji.button_fencha_shengji_quxiao();
            is_button = true;
            the_image.color = button_1;
            shengji.db_tadata = new_tadata;
            float fw = new_tadata.JICHU_fanwei * (1 + ta.ZUEIHOU_fanwei * 0.01f) * 0.5f;
            shengji.shengji_fanweikuang_ = gd.chu_GameObject(shengji.shengji_fanweikuang, ta.transform.position, Quaternion.Euler(-90, 0, 0));
            shengji.shengji_fanweikuang_.transform.localScale = new Vector3(fw, fw, fw);
            shengji.NEW();
            return;
        }
        if (gd.money < new_tadata.mairu_money)
        {
            gd.ui_top.top_tishi("铜币不足", Color.red);
            return;
        }
        gd.money -= new_tadata.mairu_money;
        gd.ta_renkou_now += new_tadata.renkou - ta.renkou;

        // The new tower stands on the same plot, as a freshly built one with the target's base
        // stats and research applied.
        GameObject newta = Instantiate(new_tadata.gameObject, ta.diji.transform.position, ta.transform.rotation);
        TaData nt = newta.GetComponent<TaData>();
        nt.moxing = System.Array.IndexOf(gd.Ta, new_tadata.gameObject);
        newta.transform.parent = ta.diji.transform.parent;
        nt.diji = ta.diji;
        gd.keji_ta(nt);

        // What GameData.Load_Game restores of a tower, but for the model and the base stats.
        nt.suoding = ta.suoding;
        nt.ZUEIHOU_gongji = ta.ZUEIHOU_gongji;
        nt.ZUEIHOU_sudu = ta.ZUEIHOU_sudu;
        nt.ZUEIHOU_fanwei = ta.ZUEIHOU_fanwei;
        nt.ZUEIHOU_jineng = ta.ZUEIHOU_jineng;
        nt.SJD_Now = ta.SJD_Now;
        nt.zong_dengji = ta.zong_dengji;
        nt.dengji = ta.dengji;
        nt.exp = ta.exp;
        nt.Shadi = ta.Shadi;
        nt.shaboss = ta.shaboss;
        nt.maichu_money += ta.maichu_money + new_tadata.mairu_money;
        for (int j = 0; j < ta.sueiji.Count; j++)
        {
            JiNeng jineng = new JiNeng();
            jineng.set_jineng(ta.sueiji[j].get_jineng, nt);
            nt.sueiji.Add(jineng);
        }
        DIJI dijidata = ta.diji.GetComponent<DIJI>();
        dijidata.tadata = nt;
        dijidata.g_jianzhu.pp();
        nt.ZJJN();

        Destroy(ta.gameObject);
        gd.ui_top.ui_new();
        // The panel now shows the new tower.
        gd.gamectrl.Close_Allwin();
        gd.gamectrl.shengjikuang(nt);
    }
}
