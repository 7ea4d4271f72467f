using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build panel (建造) for the tapped foundation diji. Each entry of ta_liebiao (an index into
/// GameData.Ta) has a choice button that calls xuanze with its position in the list: the first
/// press shows the tower, a second press of the same choice builds it.
/// </summary>
public class UI_JIANZAO : MonoBehaviour
{
    public GameObject diji;
    /// <summary>
    /// The chosen tower (prefab).
    /// </summary>
    public TaData tadata;
    public int[] ta_liebiao = new int[0];
    /// <summary>
    /// Name and price of the chosen tower.
    /// </summary>
    public Text text_xinxi;
    int xuanze_now = -1;

    GameData gamedata { get { return GameData.gamedata; } }

    public void xuanze(int i)
    {
        if (xuanze_now != i)
        {
            xuanze_now = i;
            tadata = gamedata.Ta[ta_liebiao[i]].GetComponent<TaData>();
            text_xinxi.text = tadata.ta_name + "\n价格 " + tadata.mairu_money + "  人口 " + tadata.renkou;
            return;
        }
        jianzao(ta_liebiao[i]);
    }
    /// <summary>
    /// 建造: money and population must cover the tower.
    /// </summary>
    void jianzao(int moxing)
    {
        int jiage = tadata.mairu_money;
        if (gamedata.money < jiage)
        {
            gamedata.gamesource.playsource(1, 1, 1);
            gamedata.ui_top.top_tishi("铜币不足！", Color.red);
            return;
        }
        if (gamedata.ta_renkou_now + tadata.renkou > gamedata.ta_renkou_max)
        {
            gamedata.gamesource.playsource(1, 1, 1);
            gamedata.ui_top.top_tishi("人口不足！", Color.red);
            return;
        }
        GameObject prefab = gamedata.Ta[moxing];
        GameObject newta = Instantiate(prefab, diji.transform.position, prefab.transform.rotation);
        TaData newtadata = newta.GetComponent<TaData>();
        // As Load_Game: the tower hangs under the foundation's parent, so it moves with a moving building.
        newta.transform.parent = diji.transform.parent;
        diji.SetActive(false);
        newtadata.diji = diji;
        diji.GetComponent<DIJI>().tadata = newtadata;
        newtadata.moxing = moxing;
        // Research is given once, before the tower's Start reads its base stats.
        gamedata.keji_ta(newtadata);
        gamedata.money -= jiage;
        gamedata.ta_renkou_now += newtadata.renkou;
        newtadata.maichu_money += jiage;
        gamedata.ui_top.ui_new();
        gamedata.gamectrl.Close_Allwin();
    }
    public void color_huanyuan()
    {
        xuanze_now = -1;
        text_xinxi.text = "";
    }
}
