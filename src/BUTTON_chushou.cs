using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sell button (出售) of the upgrade panel. The first press marks it, the second sells the tower
/// for the shown price (half of maichu_money).
/// </summary>
public class BUTTON_chushou : MonoBehaviour
{
    public bool is_button;
    public Image img;
    public Color button_0;
    public Color button_1 = Color.red;

    public void click_chushou()
    {
        GameData gd = GameData.gamedata;
        UI_SHENGJI shengji = gd.gamectrl.UI_SHENGJI;
        gd.gamesource.playsource(8, 1, 1);
        if (!is_button)
        {
            // Only one choice is marked at a time.
            shengji.button_fencha_shengji_quxiao();
            is_button = true;
            img.color = button_1;
            return;
        }
        TaData ta = shengji.tadata;
        gd.money += ta.maichu_money / 2;
        gd.ta_renkou_now -= ta.renkou;
        // The plot shows again and is free to build on.
        ta.diji.SetActive(true);
        ta.diji.GetComponent<DIJI>().tadata = null;
        Destroy(ta.gameObject);
        gd.ui_top.ui_new();
        gd.gamectrl.Close_Allwin();
    }
}
